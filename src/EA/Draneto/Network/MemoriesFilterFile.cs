/*
 * Defines a protobuf-net message holding a list of MemoriesList entries. Each entry pairs simId
 * and householdId with a favorites flag and an array of memoryIds. Scalars use nullable backing
 * fields with ShouldSerialize checks, so a field is written only after a value has been stored.
 * Every setter skips unchanged values before setting IsChanged and raising the change, and unknown
 * fields at both levels are kept in extension data.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class MemoriesFilterFile : ViewModelBase, ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension __pbn__extensionData;

		/// <summary>
		/// Get-only and pre-created, so protobuf-net appends entries read from the stream into this
		/// list.
		/// </summary>
		[ProtoMember(1)]
		public List<MemoriesList> lists { get; } = new();

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoContract]
	public class MemoriesList : ViewModelBase, ProtoBuf.IExtensible
	{
		private ProtoBuf.IExtension __pbn__extensionData;
		private ulong? __pbn__simId;
		private ulong? __pbn__householdId;
		private bool? __pbn__isFavorites;
		private ulong[] __pbn__memoryIds;

		[ProtoMember(1)]
		public ulong simId
		{
			get
			{
				return __pbn__simId.GetValueOrDefault();
			}
			set
			{
				// The comparison runs through the getter, so assigning 0 to a fresh entry returns
				// early and simId stays unwritten.
				if (simId == value)
				{
					return;
				}
				__pbn__simId = value;
				IsChanged = true;
				OnPropertyChanged("simId");
			}
		}

		public bool ShouldSerializesimId()
		{
			return __pbn__simId != null;
		}

		public void ResetsimId()
		{
			__pbn__simId = default;
		}

		[ProtoMember(2)]
		public ulong householdId
		{
			get
			{
				return __pbn__householdId.GetValueOrDefault();
			}
			set
			{
				if (householdId == value)
				{
					return;
				}
				__pbn__householdId = value;
				IsChanged = true;
				OnPropertyChanged("householdId");
			}
		}

		public bool ShouldSerializehouseholdId()
		{
			return __pbn__householdId != null;
		}

		public void ResethouseholdId()
		{
			__pbn__householdId = default;
		}

		[ProtoMember(3)]
		public bool isFavorites
		{
			get
			{
				return __pbn__isFavorites.GetValueOrDefault();
			}
			set
			{
				// The getter turns unset into false, so assigning false to a fresh entry returns
				// early and isFavorites stays unwritten, whereas assigning true stores it.
				if (isFavorites == value)
				{
					return;
				}
				__pbn__isFavorites = value;
				IsChanged = true;
				OnPropertyChanged("isFavorites");
			}
		}

		public bool ShouldSerializeisFavorites()
		{
			return __pbn__isFavorites != null;
		}

		public void ResetisFavorites()
		{
			__pbn__isFavorites = default;
		}

		/// <summary>
		/// A null array is left out when writing.
		/// </summary>
		[ProtoMember(4)]
		public ulong[] memoryIds
		{
			get
			{
				return __pbn__memoryIds;
			}
			set
			{
				// Reference comparison on the array: replacing it with a copy counts as a change,
				// while editing its elements in place raises nothing.
				if (Equals(__pbn__memoryIds, value))
				{
					return;
				}
				__pbn__memoryIds = value;
				IsChanged = true;
				OnPropertyChanged("memoryIds");
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
