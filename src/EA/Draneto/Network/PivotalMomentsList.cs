/*
 * Protobuf message listing pivotal moment items together with arrays of completed and rewarded
 * ids. The items list is get-only and filled in place. It carries field number 3, after the two
 * arrays, even though it is declared first.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class PivotalMomentsList : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong[] __pbn__completed_ids;

		private ulong[] __pbn__rewarded_ids;

		[ProtoMember(3)]
		public List<PivotalMomentsItem> items { get; } = new List<PivotalMomentsItem>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong[] completed_ids
		{
			get
			{
				return __pbn__completed_ids;
			}
			set
			{
				// The comparison is by reference, so only assigning another array, or null, is
				// reported. The same holds for rewarded_ids.
				if (!ulong.Equals(__pbn__completed_ids, value))
				{
					__pbn__completed_ids = value;
					base.IsChanged = true;
					OnPropertyChanged("completed_ids");
				}
			}
		}

		[ProtoMember(2)]
		public ulong[] rewarded_ids
		{
			get
			{
				return __pbn__rewarded_ids;
			}
			set
			{
				if (!ulong.Equals(__pbn__rewarded_ids, value))
				{
					__pbn__rewarded_ids = value;
					base.IsChanged = true;
					OnPropertyChanged("rewarded_ids");
				}
			}
		}
	}
}
