/*
 * Carries four optional 64-bit identifiers in a protobuf message that also works as a bindable
 * view model. Each identifier sits in a nullable field, so whether it was set is tracked apart
 * from its value. The public property reads 0 when the field is absent. The ShouldSerialize method
 * lets protobuf-net leave absent fields out of the output, and the Reset method makes a field
 * absent again. Setters set IsChanged and raise a named property notification only when the
 * visible value actually differs.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class DisplayCareerTooltip : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Keeps fields read from the wire that match no ProtoMember here, so protobuf-net can
        /// write them back out. It is created lazily through GetExtensionObject.
        /// </summary>
        private IExtension __pbn__extensionData;
        private ulong? __pbn__career_uid;
        private ulong? __pbn__sim_id;
        private ulong? __pbn__gig_uid;
        private ulong? __pbn__objective_uid;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong career_uid
        {
            get => __pbn__career_uid.GetValueOrDefault();
            set
            {
                // The setter compares against the getter, not the field. While the field is
                // absent, the getter reads 0, so assigning 0 is ignored: the field stays null and
                // ShouldSerializecareer_uid stays false. The other three setters behave the same
                // way.
                if (career_uid == value)
                {
                    return;
                }
                __pbn__career_uid = value;
                IsChanged = true;
                OnPropertyChanged("career_uid");
            }
        }

        public bool ShouldSerializecareer_uid() => __pbn__career_uid != null;

        /// <summary>
        /// Clears presence directly rather than through the setter, so IsChanged and the property
        /// notification are left as they were.
        /// </summary>
        public void Resetcareer_uid()
        {
            __pbn__career_uid = null;
        }

        /// <summary>
        /// FixedSize writes sim_id as a fixed eight-byte value instead of a varint, so even a small
        /// id such as 1 takes eight bytes on the wire.
        /// </summary>
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public ulong sim_id
        {
            get => __pbn__sim_id.GetValueOrDefault();
            set
            {
                if (sim_id == value)
                {
                    return;
                }
                __pbn__sim_id = value;
                IsChanged = true;
                OnPropertyChanged("sim_id");
            }
        }

        public bool ShouldSerializesim_id() => __pbn__sim_id != null;

        public void Resetsim_id()
        {
            __pbn__sim_id = null;
        }

        [ProtoMember(3)]
        public ulong gig_uid
        {
            get => __pbn__gig_uid.GetValueOrDefault();
            set
            {
                if (gig_uid == value)
                {
                    return;
                }
                __pbn__gig_uid = value;
                IsChanged = true;
                OnPropertyChanged("gig_uid");
            }
        }

        public bool ShouldSerializegig_uid() => __pbn__gig_uid != null;

        public void Resetgig_uid()
        {
            __pbn__gig_uid = null;
        }

        [ProtoMember(4)]
        public ulong objective_uid
        {
            get => __pbn__objective_uid.GetValueOrDefault();
            set
            {
                if (objective_uid == value)
                {
                    return;
                }
                __pbn__objective_uid = value;
                IsChanged = true;
                OnPropertyChanged("objective_uid");
            }
        }

        public bool ShouldSerializeobjective_uid() => __pbn__objective_uid != null;

        public void Resetobjective_uid()
        {
            __pbn__objective_uid = null;
        }
    }
}
