/*
 * Defines three protobuf-net messages about camera focus and pending-interaction headlines, each
 * also a view model that flags edits through IsChanged and OnPropertyChanged. Every scalar field
 * here is optional: its nullable backing field records whether it was set, the getter hides
 * absence behind the type's default, and a ShouldSerialize method lets protobuf-net leave unset
 * fields off the wire. Reference-typed fields such as the Vector3 and IconInfo values have no such
 * method, and their setters compare with object.Equals. Reset methods clear presence without
 * raising a notification.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
    /// <summary>
    /// Carries an id, a follow_mode flag and two separate Vector3 values under tags 2 and 4. The
    /// two vectors are stored and compared independently, so setting one never changes the other.
    /// </summary>
    [ProtoContract]
    public class FocusCameraEvent : ViewModelBase, IExtensible
    {

        private IExtension __pbn__extensionData;

        private ulong? __pbn__id;

        private Vector3 __pbn__location;

        private bool? __pbn__follow_mode;

        private Vector3 __pbn__position;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public ulong id
        {
            get
            {
                return __pbn__id.GetValueOrDefault();
            }
            set
            {
                // Because this compares against the getter, assigning 0 to an unset id returns
                // early and leaves the id absent. An id of 0 can be present only if the field
                // already held another value or was read from the wire.
                if (id == value) return;
                __pbn__id = value;
                IsChanged = true;
                OnPropertyChanged("id");
            }
        }

        public bool ShouldSerializeid()
        {
            return __pbn__id.HasValue;
        }

        public void Resetid()
        {
            __pbn__id = null;
        }

        [ProtoMember(2)]
        public Vector3 location
        {
            get
            {
                return __pbn__location;
            }
            set
            {
                // object.Equals treats two nulls as equal and otherwise defers to Vector3's
                // Equals, so whether an equal-valued copy counts as a change depends on that type.
                if (object.Equals(__pbn__location, value)) return;
                __pbn__location = value;
                IsChanged = true;
                OnPropertyChanged("location");
            }
        }

        [ProtoMember(3)]
        public bool follow_mode
        {
            get
            {
                return __pbn__follow_mode.GetValueOrDefault();
            }
            set
            {
                // The same rule applies to the flag: assigning false to an unset follow_mode keeps
                // it absent. The message can carry an explicit false only if the field was already
                // true or was read from the wire.
                if (follow_mode == value) return;
                __pbn__follow_mode = value;
                IsChanged = true;
                OnPropertyChanged("follow_mode");
            }
        }

        public bool ShouldSerializefollow_mode()
        {
            return __pbn__follow_mode.HasValue;
        }

        public void Resetfollow_mode()
        {
            __pbn__follow_mode = null;
        }

        [ProtoMember(4)]
        public Vector3 position
        {
            get
            {
                return __pbn__position;
            }
            set
            {
                if (object.Equals(__pbn__position, value)) return;
                __pbn__position = value;
                IsChanged = true;
                OnPropertyChanged("position");
            }
        }

    }

    /// <summary>
    /// Pairs a sim id and an si_id with icon data. Both ids are optional, so a reader sees 0 for
    /// either when it was absent and must call the ShouldSerialize methods to tell absence from an
    /// actual 0.
    /// </summary>
    [ProtoContract]
    public class EnablePendingInteractionHeadline : ViewModelBase, IExtensible
    {

        private IExtension __pbn__extensionData;

        private ulong? __pbn__sim_id;

        private ulong? __pbn__si_id;

        private IconInfo __pbn__icon_info;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public ulong sim_id
        {
            get
            {
                return __pbn__sim_id.GetValueOrDefault();
            }
            set
            {
                if (sim_id == value) return;
                __pbn__sim_id = value;
                IsChanged = true;
                OnPropertyChanged("sim_id");
            }
        }

        public bool ShouldSerializesim_id()
        {
            return __pbn__sim_id.HasValue;
        }

        public void Resetsim_id()
        {
            __pbn__sim_id = null;
        }

        [ProtoMember(2)]
        public ulong si_id
        {
            get
            {
                return __pbn__si_id.GetValueOrDefault();
            }
            set
            {
                if (si_id == value) return;
                __pbn__si_id = value;
                IsChanged = true;
                OnPropertyChanged("si_id");
            }
        }

        public bool ShouldSerializesi_id()
        {
            return __pbn__si_id.HasValue;
        }

        public void Resetsi_id()
        {
            __pbn__si_id = null;
        }

        [ProtoMember(3)]
        public IconInfo icon_info
        {
            get
            {
                return __pbn__icon_info;
            }
            set
            {
                if (object.Equals(__pbn__icon_info, value)) return;
                __pbn__icon_info = value;
                IsChanged = true;
                OnPropertyChanged("icon_info");
            }
        }

    }

    /// <summary>
    /// Holds optional sim_id, group_id and canceled fields. canceled reads false both when sent as
    /// false and when absent, and only ShouldSerializecanceled separates the two.
    /// </summary>
    [ProtoContract]
    public class DisablePendingInteractionHeadline : ViewModelBase, IExtensible
    {

        private IExtension __pbn__extensionData;

        private ulong? __pbn__sim_id;

        private ulong? __pbn__group_id;

        private bool? __pbn__canceled;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public ulong sim_id
        {
            get
            {
                return __pbn__sim_id.GetValueOrDefault();
            }
            set
            {
                if (sim_id == value) return;
                __pbn__sim_id = value;
                IsChanged = true;
                OnPropertyChanged("sim_id");
            }
        }

        public bool ShouldSerializesim_id()
        {
            return __pbn__sim_id.HasValue;
        }

        public void Resetsim_id()
        {
            __pbn__sim_id = null;
        }

        [ProtoMember(2)]
        public ulong group_id
        {
            get
            {
                return __pbn__group_id.GetValueOrDefault();
            }
            set
            {
                if (group_id == value) return;
                __pbn__group_id = value;
                IsChanged = true;
                OnPropertyChanged("group_id");
            }
        }

        public bool ShouldSerializegroup_id()
        {
            return __pbn__group_id.HasValue;
        }

        public void Resetgroup_id()
        {
            __pbn__group_id = null;
        }

        [ProtoMember(3)]
        public bool canceled
        {
            get
            {
                return __pbn__canceled.GetValueOrDefault();
            }
            set
            {
                if (canceled == value) return;
                __pbn__canceled = value;
                IsChanged = true;
                OnPropertyChanged("canceled");
            }
        }

        public bool ShouldSerializecanceled()
        {
            return __pbn__canceled.HasValue;
        }

        /// <summary>
        /// Clears the flag's presence so tag 3 is omitted, with no IsChanged update or
        /// notification.
        /// </summary>
        public void Resetcanceled()
        {
            __pbn__canceled = null;
        }
    }
}
