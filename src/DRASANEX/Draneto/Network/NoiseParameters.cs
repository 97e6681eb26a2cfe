/*
 * Stores four optional numeric settings, an octave count, a frequency and two maximum distances,
 * as a protocol buffer message with change notification. Each value lives in a nullable field.
 * Null means never set: the getter reports it as zero, and ShouldSerialize uses it to leave the
 * field out of the wire output.
 */
using System.Collections.Generic;
using SolneNia.ViewModels;
using ProtoBuf;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract()]
	public class NoiseParameters : ViewModelBase, global::ProtoBuf.IExtensible
	{
		[ProtoMember(1)]
		public uint octave_count
		{
			get { return __pbn__octave_count.GetValueOrDefault(); }
			set
			{
				// The check compares against the getter, not the field. So on an unset value,
				// assigning 0 returns early, and the field stays null and unserialized.
				if (this.octave_count == value) return;
				__pbn__octave_count = value;
				IsChanged = true;
				OnPropertyChanged("octave_count");
			}
		}
		public bool ShouldSerializeoctave_count() => __pbn__octave_count != null;
		/// <summary>
		/// Clears presence without setting IsChanged or raising OnPropertyChanged.
		/// </summary>
		public void Resetoctave_count() => __pbn__octave_count = null;

		[ProtoMember(2)]
		public float frequency
		{
			get { return __pbn__frequency.GetValueOrDefault(); }
			set
			{
				// NaN never equals itself, so assigning NaN always marks the object changed and
				// notifies, even when NaN is already stored.
				if (this.frequency == value) return;
				__pbn__frequency = value;
				IsChanged = true;
				OnPropertyChanged("frequency");
			}
		}
		public bool ShouldSerializefrequency() => __pbn__frequency != null;
		public void Resetfrequency() => __pbn__frequency = null;

		[ProtoMember(3)]
		public float max_x_distance
		{
			get { return __pbn__max_x_distance.GetValueOrDefault(); }
			set
			{
				if (this.max_x_distance == value) return;
				__pbn__max_x_distance = value;
				IsChanged = true;
				OnPropertyChanged("max_x_distance");
			}
		}
		public bool ShouldSerializemax_x_distance() => __pbn__max_x_distance != null;
		public void Resetmax_x_distance() => __pbn__max_x_distance = null;

		[ProtoMember(4)]
		public float max_z_distance
		{
			get { return __pbn__max_z_distance.GetValueOrDefault(); }
			set
			{
				if (this.max_z_distance == value) return;
				__pbn__max_z_distance = value;
				IsChanged = true;
				OnPropertyChanged("max_z_distance");
			}
		}
		public bool ShouldSerializemax_z_distance() => __pbn__max_z_distance != null;
		public void Resetmax_z_distance() => __pbn__max_z_distance = null;
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		private uint? __pbn__octave_count;
		private float? __pbn__frequency;
		private float? __pbn__max_x_distance;
		private float? __pbn__max_z_distance;
	}
}
