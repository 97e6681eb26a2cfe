/*
 * Protobuf message that holds one input/output pair of floats, with both members required so each
 * is always written; setters skip equal values and otherwise flag IsChanged and notify.
 */
using ProtoBuf;
using SolneNia.ViewModels;
namespace DRASANEX.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class CurveData : ViewModelBase, IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private float _input_value;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public float input_value
		{
			get => _input_value;
			set
			{
				// Float equality applies here: NaN never matches, so assigning it always stores
				// and notifies, while -0 and 0 compare equal, so switching between them is
				// ignored.
				if (_input_value == value)
					return;
				_input_value = value;
				IsChanged = true;
				OnPropertyChanged(nameof(input_value));
			}
		}

		private float _output_value;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public float output_value
		{
			get => _output_value;
			set
			{
				if (_output_value == value)
					return;
				_output_value = value;
				IsChanged = true;
				OnPropertyChanged(nameof(output_value));
			}
		}
	}
}
