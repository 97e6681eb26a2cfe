/*
 * Describes a route as a protocol buffer message: a required id, lists of nodes, goals, events,
 * bound and obstacle polygons and nested slave records, plus optional timing, track and mask
 * values. Scalar setters skip equal values and otherwise mark the object changed and notify. The
 * list properties are read-only references that callers and the deserializer fill in place.
 */
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.ViewModels;
using ProtoBuf;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract()]
	public class Route : ViewModelBase, global::ProtoBuf.IExtensible
	{
		[ProtoMember(1, IsRequired = true)]
		public ulong id
		{
			// The id is required, so its backing field is not nullable and it is written on every
			// serialization, zero included.
			get { return __pbn__id; }
			set
			{
				if (this.__pbn__id == value) return;
				__pbn__id = value;
				IsChanged = true;
				OnPropertyChanged("id");
			}
		}

		[ProtoMember(2)]
		public global::System.Collections.Generic.List<RouteNode> nodes { get; } = new global::System.Collections.Generic.List<RouteNode>();

		[ProtoMember(3)]
		public float time
		{
			get { return __pbn__time.GetValueOrDefault(); }
			set
			{
				if (this.time == value) return;
				__pbn__time = value;
				IsChanged = true;
				OnPropertyChanged("time");
			}
		}
		public bool ShouldSerializetime() => __pbn__time != null;
		public void Resettime() => __pbn__time = null;

		[ProtoMember(4)]
		public ulong absolute_time_ms
		{
			get { return __pbn__absolute_time_ms.GetValueOrDefault(); }
			set
			{
				if (this.absolute_time_ms == value) return;
				__pbn__absolute_time_ms = value;
				IsChanged = true;
				OnPropertyChanged("absolute_time_ms");
			}
		}
		public bool ShouldSerializeabsolute_time_ms() => __pbn__absolute_time_ms != null;
		public void Resetabsolute_time_ms() => __pbn__absolute_time_ms = null;

		[ProtoMember(5)]
		public global::System.Collections.Generic.List<GoalPoint> goals { get; } = new global::System.Collections.Generic.List<GoalPoint>();

		[ProtoMember(6)]
		public global::System.Collections.Generic.List<RouteEvent> events { get; } = new global::System.Collections.Generic.List<RouteEvent>();

		[ProtoMember(7)]
		public global::System.Collections.Generic.List<RoutePolygon> bounds_polygons { get; } = new global::System.Collections.Generic.List<RoutePolygon>();

		[ProtoMember(8)]
		[DefaultValue(10000u)]
		public uint track
		{
			// An unset track reads as 10000, matching its DefaultValue. Setting 10000 on an unset
			// track returns early in the setter, so the field stays null and is not written.
			get { return __pbn__track ?? 10000u; }
			set
			{
				if (this.track == value) return;
				__pbn__track = value;
				IsChanged = true;
				OnPropertyChanged("track");
			}
		}
		public bool ShouldSerializetrack() => __pbn__track != null;
		public void Resettrack() => __pbn__track = null;

		[ProtoMember(9)]
		public global::System.Collections.Generic.List<RoutePolygons> obstacle_polygons { get; } = new global::System.Collections.Generic.List<RoutePolygons>();

		[ProtoMember(10)]
		public global::System.Collections.Generic.List<SlaveData> slaves { get; } = new global::System.Collections.Generic.List<SlaveData>();

		[ProtoMember(11)]
		[DefaultValue(uint.MaxValue)]
		public uint mask
		{
			// An unset mask reads as uint.MaxValue, all 32 bits set. As with track, assigning that
			// value while unset leaves the field absent.
			get { return __pbn__mask ?? uint.MaxValue; }
			set
			{
				if (this.mask == value) return;
				__pbn__mask = value;
				IsChanged = true;
				OnPropertyChanged("mask");
			}
		}
		public bool ShouldSerializemask() => __pbn__mask != null;
		public void Resetmask() => __pbn__mask = null;
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		private ulong __pbn__id;
		private float? __pbn__time;
		private ulong? __pbn__absolute_time_ms;
		private uint? __pbn__track;
		private uint? __pbn__mask;
	}
}
