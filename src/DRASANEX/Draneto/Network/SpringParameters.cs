/*
 * Stores three optional spring settings, tension, damping and velocity scale, as a protocol buffer
 * message with change notification. Each is a nullable float: null means unset, reads as 0 and is
 * left out of serialization through its ShouldSerialize method.
 */
using System.Collections.Generic;
using SolneNia.ViewModels;
using ProtoBuf;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract()]
	public class SpringParameters : ViewModelBase, global::ProtoBuf.IExtensible
	{
		[ProtoMember(1)]
		public float tension
		{
			get { return __pbn__tension.GetValueOrDefault(); }
			set
			{
				// The check compares with the getter. So assigning 0 to an unset value, or -0 to a
				// stored 0, counts as equal and changes nothing. NaN never compares equal, so it
				// always notifies.
				if (this.tension == value) return;
				__pbn__tension = value;
				IsChanged = true;
				OnPropertyChanged("tension");
			}
		}
		public bool ShouldSerializetension() => __pbn__tension != null;
		/// <summary>
		/// Does not set IsChanged or notify.
		/// </summary>
		public void Resettension() => __pbn__tension = null;

		[ProtoMember(2)]
		public float damping
		{
			get { return __pbn__damping.GetValueOrDefault(); }
			set
			{
				if (this.damping == value) return;
				__pbn__damping = value;
				IsChanged = true;
				OnPropertyChanged("damping");
			}
		}
		public bool ShouldSerializedamping() => __pbn__damping != null;
		public void Resetdamping() => __pbn__damping = null;

		[ProtoMember(3)]
		public float velocity_scale
		{
			get { return __pbn__velocity_scale.GetValueOrDefault(); }
			set
			{
				if (this.velocity_scale == value) return;
				__pbn__velocity_scale = value;
				IsChanged = true;
				OnPropertyChanged("velocity_scale");
			}
		}
		public bool ShouldSerializevelocity_scale() => __pbn__velocity_scale != null;
		public void Resetvelocity_scale() => __pbn__velocity_scale = null;
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		private float? __pbn__tension;
		private float? __pbn__damping;
		private float? __pbn__velocity_scale;
	}
}
