/*
 * Describes one household's location state as a protobuf-net message that also serves as a view
 * model; TravelViewHouseholdsInfo holds a list of them. Scalar fields use nullable storage with
 * ShouldSerialize and Reset methods, so only stored fields are written. The household's sims are
 * kept as SimInfoLocationStatus entries in a get-only list sent under tag 4.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.ViewModels;
using ProtoBuf;

namespace DRASANEX.Draneto.Network
{
    [ProtoContract]
    public class HouseholdLocationStatus : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__household_id;
        private string __pbn__household_name;
        private ulong? __pbn__home_zone_id;
        private bool? __pbn__is_played;

        [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong household_id
        {
            get => __pbn__household_id.GetValueOrDefault();
            set
            {
                // Assigning 0 to an unset id leaves it unset and omitted, because the comparison
                // uses the getter's default.
                if (!(household_id == value))
                {
                    __pbn__household_id = value;
                    IsChanged = true;
                    OnPropertyChanged("household_id");
                }
            }
        }

        public bool ShouldSerializehousehold_id() => __pbn__household_id.HasValue;
        public void Resethousehold_id() => __pbn__household_id = null;

        [ProtoMember(2)]
        [DefaultValue("")]
        public string household_name
        {
            get => __pbn__household_name ?? ("");
            set
            {
                // The setter compares the raw field, so storing "" on an unset name does mark it
                // set and written. Assigning null clears it back to unset and raises a
                // notification.
                if (!string.Equals(__pbn__household_name, value, StringComparison.Ordinal))
                {
                    __pbn__household_name = value;
                    IsChanged = true;
                    OnPropertyChanged("household_name");
                }
            }
        }

        public bool ShouldSerializehousehold_name() => __pbn__household_name != null;
        public void Resethousehold_name() => __pbn__household_name = null;

        [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
        public ulong home_zone_id
        {
            get => __pbn__home_zone_id.GetValueOrDefault();
            set
            {
                if (!(home_zone_id == value))
                {
                    __pbn__home_zone_id = value;
                    IsChanged = true;
                    OnPropertyChanged("home_zone_id");
                }
            }
        }

        public bool ShouldSerializehome_zone_id() => __pbn__home_zone_id.HasValue;
        public void Resethome_zone_id() => __pbn__home_zone_id = null;

        /// <summary>
        /// Tag 5 appears in the source before tag 4. Only the tag numbers fix the wire layout, so
        /// members can be reordered, but changing a number breaks messages encoded with the old
        /// one.
        /// </summary>
        [ProtoMember(5)]
        public bool is_played
        {
            get => __pbn__is_played.GetValueOrDefault();
            set
            {
                if (!(is_played == value))
                {
                    __pbn__is_played = value;
                    IsChanged = true;
                    OnPropertyChanged("is_played");
                }
            }
        }

        public bool ShouldSerializeis_played() => __pbn__is_played.HasValue;
        public void Resetis_played() => __pbn__is_played = null;

        /// <summary>
        /// The list is created up front and never replaced, so sim_info_status is never null and
        /// protobuf-net adds decoded entries to it. Adding or removing entries sets no IsChanged
        /// and raises no notification.
        /// </summary>
        private List<SimInfoLocationStatus> simInfoStatus = new List<SimInfoLocationStatus>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(4)]
        public List<SimInfoLocationStatus> sim_info_status => simInfoStatus;
    }
}
