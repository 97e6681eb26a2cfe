/*
 * Carries one alert for one sim as a protobuf-net message that is also a bindable view model.
 * Setters skip unchanged values, then set IsChanged and raise OnPropertyChanged. sim_id is always
 * written as a fixed 64-bit value, while alert_type is optional and reads NONE when unset.
 */
using System.ComponentModel;
using ProtoBuf;
using SolneNia.ViewModels;

namespace DRASANEX.Draneto.Network{
	[global::ProtoBuf.ProtoContract()]
	public class SimAlertUpdate : ViewModelBase, global::ProtoBuf.IExtensible {
		private global::ProtoBuf.IExtension __pbn__extensionData;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong _sim_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong sim_id {
			get => _sim_id;
			set {
				if (_sim_id == value) return;
				_sim_id = value;
				IsChanged = true;
				OnPropertyChanged(nameof(sim_id));
			}
		}

		private AlertType? __pbn__alert_type;
		[global::ProtoBuf.ProtoMember(2)]
		[DefaultValue(AlertType.NONE)]
		public AlertType alert_type {
			// Assigning NONE to an unset alert returns early and leaves field 2 unwritten;
			// PET_DISTRESS is stored and serialized.
			get => __pbn__alert_type ?? AlertType.NONE;
			set {
				if (alert_type == value) return;
				__pbn__alert_type = value;
				IsChanged = true;
				OnPropertyChanged(nameof(alert_type));
			}
		}
		public bool ShouldSerializealert_type() => __pbn__alert_type != null;
		public void Resetalert_type() => __pbn__alert_type = null;

		[global::ProtoBuf.ProtoContract()]
		public enum AlertType {
				NONE = 0,
				PET_DISTRESS = 1,
		}
	}
}
