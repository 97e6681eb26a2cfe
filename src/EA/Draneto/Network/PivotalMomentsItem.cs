/*
 * Protobuf message for one pivotal moment: a required fixed-width id, prerequisite ids, an
 * optional day trigger, a disabled flag and an activation trigger. The required id uses a plain
 * field, so it has no ShouldSerialize or Reset and is written even when 0. The prerequisite array
 * has no nullable wrapper; null stands for unset. The optional scalars follow the nullable
 * pattern, where assigning the default to an unset field stores nothing.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class PivotalMomentsItem : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong __pbn__pivotal_moment_id;

		private ulong[] __pbn__prereq_id;

		private uint? __pbn__day_trigger;

		private bool? __pbn__disabled;

		private uint? __pbn__activation_trigger_id;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// IsRequired makes protobuf-net write this field even at its default of 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong pivotal_moment_id
		{
			get
			{
				return __pbn__pivotal_moment_id;
			}
			set
			{
				if (__pbn__pivotal_moment_id != value)
				{
					__pbn__pivotal_moment_id = value;
					base.IsChanged = true;
					OnPropertyChanged("pivotal_moment_id");
				}
			}
		}

		[ProtoMember(2, DataFormat = DataFormat.FixedSize)]
		public ulong[] prereq_id
		{
			get
			{
				return __pbn__prereq_id;
			}
			set
			{
				// With two arrays, ulong.Equals binds to object.Equals, which is a reference
				// check. A new array holding identical ids still counts as a change. Editing
				// elements of the current array raises nothing.
				if (!ulong.Equals(__pbn__prereq_id, value))
				{
					__pbn__prereq_id = value;
					base.IsChanged = true;
					OnPropertyChanged("prereq_id");
				}
			}
		}

		[ProtoMember(3)]
		public uint day_trigger
		{
			get
			{
				return __pbn__day_trigger.GetValueOrDefault();
			}
			set
			{
				if (day_trigger != value)
				{
					__pbn__day_trigger = value;
					base.IsChanged = true;
					OnPropertyChanged("day_trigger");
				}
			}
		}

		public bool ShouldSerializeday_trigger()
		{
			return __pbn__day_trigger.HasValue;
		}

		public void Resetday_trigger()
		{
			__pbn__day_trigger = null;
		}

		[ProtoMember(4)]
		public bool disabled
		{
			get
			{
				return __pbn__disabled.GetValueOrDefault();
			}
			set
			{
				if (disabled != value)
				{
					__pbn__disabled = value;
					base.IsChanged = true;
					OnPropertyChanged("disabled");
				}
			}
		}

		public bool ShouldSerializedisabled()
		{
			return __pbn__disabled.HasValue;
		}

		public void Resetdisabled()
		{
			__pbn__disabled = null;
		}

		[ProtoMember(5)]
		public uint activation_trigger_id
		{
			get
			{
				return __pbn__activation_trigger_id.GetValueOrDefault();
			}
			set
			{
				if (activation_trigger_id != value)
				{
					__pbn__activation_trigger_id = value;
					base.IsChanged = true;
					OnPropertyChanged("activation_trigger_id");
				}
			}
		}

		public bool ShouldSerializeactivation_trigger_id()
		{
			return __pbn__activation_trigger_id.HasValue;
		}

		public void Resetactivation_trigger_id()
		{
			__pbn__activation_trigger_id = null;
		}
	}
}
