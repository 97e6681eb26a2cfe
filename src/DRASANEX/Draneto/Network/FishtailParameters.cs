/*
 * Holds two optional nested settings groups, noise and spring, as a protocol buffer message (tags
 * 1 and 2) that raises change notifications. Setters skip equal values and otherwise mark the
 * object changed and notify.
 */
using System;
using SolneNia.ViewModels;
using ProtoBuf;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract()]
	public class FishtailParameters : ViewModelBase, global::ProtoBuf.IExtensible
	{
		[ProtoMember(1)]
		public NoiseParameters noise_behavior
		{
			get { return __pbn__noise_behavior; }
			set
			{
				// object.Equals treats null against null as equal, so clearing an already empty
				// slot raises nothing.
				if (object.Equals(this.__pbn__noise_behavior, value)) return;
				__pbn__noise_behavior = value;
				IsChanged = true;
				OnPropertyChanged("noise_behavior");
			}
		}

		[ProtoMember(2)]
		public SpringParameters spring_behavior
		{
			get { return __pbn__spring_behavior; }
			set
			{
				if (object.Equals(this.__pbn__spring_behavior, value)) return;
				__pbn__spring_behavior = value;
				IsChanged = true;
				OnPropertyChanged("spring_behavior");
			}
		}
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		private NoiseParameters __pbn__noise_behavior;
		private SpringParameters __pbn__spring_behavior;
	}
}
