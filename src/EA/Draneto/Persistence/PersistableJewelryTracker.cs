/*
 * Saves a tracker's list of jewelry placements and attaches it to PersistableData as extension
 * field 21071 through the nested Extensions helpers. Each list entry ties a body_part and cas_part
 * pair to an object_id, together with an outfit category and an outfit id. The tracker has no
 * setter for its list, so entries are added to or removed from the list it already owns, and
 * protobuf-net fills that same list when loading.
 */
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Persistence
{
    [ProtoBuf.ProtoContract]
    public class BodyPartCasPartObjectId : ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private uint __pbn__body_part;
        /// <summary>
        /// Unlike the optional fields of PersistableJewelryComponent, every member here is required
        /// and has a plain backing field, so zeros are written and there is no ShouldSerialize or
        /// Reset method.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public uint body_part
        {
            get => __pbn__body_part;
            set
            {
                // An equal value returns before IsChanged or OnPropertyChanged, so re-assigning
                // the same part does not mark the entry changed.
                if (__pbn__body_part == value)
                    return;
                __pbn__body_part = value;
                IsChanged = true;
                OnPropertyChanged(nameof(body_part));
            }
        }
        private uint __pbn__cas_part;
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public uint cas_part
        {
            get => __pbn__cas_part;
            set
            {
                if (__pbn__cas_part == value)
                    return;
                __pbn__cas_part = value;
                IsChanged = true;
                OnPropertyChanged(nameof(cas_part));
            }
        }
        private ulong __pbn__object_id;
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public ulong object_id
        {
            get => __pbn__object_id;
            set
            {
                if (__pbn__object_id == value)
                    return;
                __pbn__object_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(object_id));
            }
        }
        private uint __pbn__outfit_category;
        [ProtoBuf.ProtoMember(4, IsRequired = true)]
        public uint outfit_category
        {
            get => __pbn__outfit_category;
            set
            {
                if (__pbn__outfit_category == value)
                    return;
                __pbn__outfit_category = value;
                IsChanged = true;
                OnPropertyChanged(nameof(outfit_category));
            }
        }
        private ulong __pbn__outfit_id;
        [ProtoBuf.ProtoMember(5, IsRequired = true)]
        public ulong outfit_id
        {
            get => __pbn__outfit_id;
            set
            {
                if (__pbn__outfit_id == value)
                    return;
                __pbn__outfit_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(outfit_id));
            }
        }
    }

    [ProtoBuf.ProtoContract]
    public class PersistableJewelryTracker : ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// List edits do not pass through any setter, so adding or removing an entry leaves the
        /// tracker's IsChanged untouched; only changes made through an entry's own properties flag
        /// that entry.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public List<BodyPartCasPartObjectId> cas_part_object_id_map { get; } = new List<BodyPartCasPartObjectId>();

        public static class Extensions
        {
            public static PersistableJewelryTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                if (obj == null)
                    return null;
                return ProtoBuf.Extensible.GetValue<PersistableJewelryTracker>(obj, 21071);
            }

            /// <summary>
            /// AppendValue adds another occurrence of field 21071 to the message's extension data
            /// rather than clearing an earlier one.
            /// </summary>
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableJewelryTracker value) => ProtoBuf.Extensible.AppendValue(obj, 21071, value);
        }
    }
}
