/*
 * Describes, as a protobuf-net message, whether one object can be interacted with. It holds a
 * required boolean, a required 64-bit object id in fixed-size encoding, and an optional flag word
 * whose unset state is tracked apart from zero. Setters mark the view model changed and notify
 * only on a real change.
 */
using System.ComponentModel;
using ProtoBuf;

namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class Interactable : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
		[ProtoContract()]
		public enum InteractableFlags
		{
			INTERACTABLE = 1,
			FORSALE = 2
		}

		private IExtension __pbn__extensionData;

		private bool _isInteractable;

		private ulong _objectId;

		private ulong? __pbn__interactable_flags;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, IsRequired = true)]
		public bool is_interactable
		{
			get
			{
				return _isInteractable;
			}
			set
			{
				if (_isInteractable != value)
				{
					_isInteractable = value;
					IsChanged = true;
					OnPropertyChanged("is_interactable");
				}
			}
		}

		/// <summary>
		/// FixedSize makes protobuf-net write the id as eight bytes whatever its magnitude, rather
		/// than as a varint.
		/// </summary>
		[ProtoMember(2, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong object_id
		{
			get
			{
				return _objectId;
			}
			set
			{
				if (_objectId != value)
				{
					_objectId = value;
					IsChanged = true;
					OnPropertyChanged("object_id");
				}
			}
		}

		[ProtoMember(3)]
		[DefaultValue(typeof(ulong), "0")]
		public ulong interactable_flags
		{
			get
			{
				return __pbn__interactable_flags ?? 0;
			}
			set
			{
				// Comparing through the getter means assigning 0 while unset stores nothing, so
				// ShouldSerializeinteractable_flags stays false.
				if (interactable_flags != value)
				{
					__pbn__interactable_flags = value;
					IsChanged = true;
					OnPropertyChanged("interactable_flags");
				}
			}
		}

		public bool ShouldSerializeinteractable_flags()
		{
			return __pbn__interactable_flags.HasValue;
		}

		public void Resetinteractable_flags()
		{
			__pbn__interactable_flags = null;
		}
	}
}
