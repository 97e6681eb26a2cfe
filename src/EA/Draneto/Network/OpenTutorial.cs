/*
 * Protobuf message naming a tutorial by a fixed-width id and a source string, with change tracking
 * for binding.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System;
using System.ComponentModel;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class OpenTutorial : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong? __pbn__tutorial_id;

		private string __pbn__source;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// FixedSize writes the id as eight bytes rather than as a varint.
		/// </summary>
		[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
		public ulong tutorial_id
		{
			get
			{
				return __pbn__tutorial_id.GetValueOrDefault();
			}
			set
			{
				if (tutorial_id != value)
				{
					__pbn__tutorial_id = value;
					base.IsChanged = true;
					OnPropertyChanged("tutorial_id");
				}
			}
		}

		public bool ShouldSerializetutorial_id()
		{
			return __pbn__tutorial_id.HasValue;
		}

		public void Resettutorial_id()
		{
			__pbn__tutorial_id = null;
		}

		[DefaultValue("")]
		[ProtoMember(2)]
		public string source
		{
			get
			{
				return __pbn__source ?? "";
			}
			set
			{
				// This compares the raw field, not the getter, which differs from the numeric
				// fields. Assigning "" to an unset source stores it and makes
				// ShouldSerializesource true. Assigning null afterwards returns it to unset and
				// still reports a change.
				if (!string.Equals(__pbn__source, value, StringComparison.Ordinal))
				{
					__pbn__source = value;
					base.IsChanged = true;
					OnPropertyChanged("source");
				}
			}
		}

		public bool ShouldSerializesource()
		{
			return __pbn__source != null;
		}

		public void Resetsource()
		{
			__pbn__source = null;
		}
	}
}
