/*
 * Holds a float seed, an array of parent ids, a 64-bit last_modified value, a 32-bit seed and an
 * origin code as one protobuf-net message. The nested Extensions class attaches it to
 * PersistenceMaster.PersistableData as extension field 21016. The scalar fields are optional, each
 * with a nullable presence flag and a ShouldSerialize/Reset pair; parent_ids has no such pair and
 * is null when unset.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class PersistablePregnancyTracker : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private float? __pbn__deprecated_seed;
		private ulong[] __pbn__parent_ids;
		private ulong? __pbn__last_modified;
		private uint? __pbn__seed;
		private uint? __pbn__origin;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public float deprecated_seed
		{
			get => __pbn__deprecated_seed ?? default;
			set
			{
				// Float equality applies here: NaN never equals itself, so assigning NaN always
				// stores it and sets IsChanged, while -0 equals +0, so switching between them is
				// ignored.
				if (deprecated_seed == value)
				{
					return;
				}
				__pbn__deprecated_seed = value;
				IsChanged = true;
				OnPropertyChanged(nameof(deprecated_seed));
			}
		}
		public bool ShouldSerializedeprecated_seed() => __pbn__deprecated_seed != null;
		public void Resetdeprecated_seed() => __pbn__deprecated_seed = null;

		/// <summary>
		/// FixedSize writes each id as an 8-byte fixed64 value instead of a varint.
		/// </summary>
		[ProtoMember(2, DataFormat = DataFormat.FixedSize)]
		public ulong[] parent_ids
		{
			get
			{
				return this.__pbn__parent_ids;
			}
			set
			{
				// For arrays object.Equals compares references. A new array with the same contents
				// counts as a change, while editing elements of the current array in place sets
				// nothing.
				if (object.Equals(this.__pbn__parent_ids, value))
				{
					return;
				}
				this.__pbn__parent_ids = value;
				IsChanged = true;
				OnPropertyChanged(nameof(parent_ids));
			}
		}

		[ProtoMember(3)]
		public ulong last_modified
		{
			get => __pbn__last_modified ?? default;
			set
			{
				if (last_modified == value)
				{
					return;
				}
				__pbn__last_modified = value;
				IsChanged = true;
				OnPropertyChanged(nameof(last_modified));
			}
		}
		public bool ShouldSerializelast_modified() => __pbn__last_modified != null;
		public void Resetlast_modified() => __pbn__last_modified = null;

		[ProtoMember(4)]
		public uint seed
		{
			get => __pbn__seed ?? default;
			set
			{
				if (seed == value)
				{
					return;
				}
				__pbn__seed = value;
				IsChanged = true;
				OnPropertyChanged(nameof(seed));
			}
		}
		public bool ShouldSerializeseed() => __pbn__seed != null;
		public void Resetseed() => __pbn__seed = null;

		[ProtoMember(5)]
		public uint origin
		{
			get => __pbn__origin ?? default;
			set
			{
				if (origin == value)
				{
					return;
				}
				__pbn__origin = value;
				IsChanged = true;
				OnPropertyChanged(nameof(origin));
			}
		}
		public bool ShouldSerializeorigin() => __pbn__origin != null;
		public void Resetorigin() => __pbn__origin = null;
		public static class Extensions
		{
			public static PersistablePregnancyTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				return obj == null ? null : Extensible.GetValue<PersistablePregnancyTracker>(obj, 21016);
            }

			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistablePregnancyTracker value)
			{
				Extensible.AppendValue(obj, 21016, value);
			}
		}
	}
}
