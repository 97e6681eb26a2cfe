/*
 * Reports a mixer for one sim as a protobuf-net message and bindable view model, with an optional
 * object id, an optional server reference id and a display name. sim_id and mixer_id are required.
 * The two optional ids use nullable fields with ShouldSerialize and Reset methods, so an unset
 * value stays off the wire. Setters change state only when the value differs, then set IsChanged
 * and raise a notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class InteractionQuickTimeMixerUpdate : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong _SimId;

		private ulong _MixerId;

		private ulong? __pbn__object_id;

		private uint? __pbn__server_reference_id;

		private LocalizedString _DisplayName;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// FixedSize writes sim_id as eight fixed bytes rather than a varint.
		/// </summary>
		[ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
		public ulong sim_id
		{
			get
			{
				return _SimId;
			}
			set
			{
				if (_SimId != value)
				{
					_SimId = value;
					IsChanged = true;
					OnPropertyChanged("sim_id");
				}
			}
		}

		/// <summary>
		/// mixer_id is a ulong here, while the mixer option messages declare it as uint.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public ulong mixer_id
		{
			get
			{
				return _MixerId;
			}
			set
			{
				if (_MixerId != value)
				{
					_MixerId = value;
					IsChanged = true;
					OnPropertyChanged("mixer_id");
				}
			}
		}

		[ProtoMember(3)]
		public ulong object_id
		{
			get
			{
				return __pbn__object_id.GetValueOrDefault();
			}
			set
			{
				// An unset object_id reads as 0, so assigning 0 keeps it unset and unsent; any
				// other value is stored and then serialized.
				if (object_id != value)
				{
					__pbn__object_id = value;
					IsChanged = true;
					OnPropertyChanged("object_id");
				}
			}
		}

		public bool ShouldSerializeobject_id()
		{
			return __pbn__object_id.HasValue;
		}

		public void Resetobject_id()
		{
			__pbn__object_id = null;
		}

		[ProtoMember(4)]
		public uint server_reference_id
		{
			get
			{
				return __pbn__server_reference_id.GetValueOrDefault();
			}
			set
			{
				if (server_reference_id != value)
				{
					__pbn__server_reference_id = value;
					IsChanged = true;
					OnPropertyChanged("server_reference_id");
				}
			}
		}

		public bool ShouldSerializeserver_reference_id()
		{
			return __pbn__server_reference_id.HasValue;
		}

		public void Resetserver_reference_id()
		{
			__pbn__server_reference_id = null;
		}

		[ProtoMember(5)]
		public LocalizedString display_name
		{
			get
			{
				return _DisplayName;
			}
			set
			{
				// A null display name is not written, and reassigning the same instance does
				// nothing.
				if (!object.Equals(_DisplayName, value))
				{
					_DisplayName = value;
					IsChanged = true;
					OnPropertyChanged("display_name");
				}
			}
		}
	}
}
