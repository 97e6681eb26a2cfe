/*
 * Carries a per-sim on/off switch for a career situation as a protobuf-net message that is also a
 * change-tracked view model. sim_id is always written; the other three fields are written only
 * once a value has been stored in their nullable backing fields.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class CareerSituationEnable : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong _sim_id;
        private ulong? __pbn__career_situation_id;
        private bool? __pbn__enable;
        private ulong? __pbn__career_uid;

        [ProtoMember(1, IsRequired = true)]
        public ulong sim_id {
            get => _sim_id;
            set {
                if (_sim_id == value) return;
                _sim_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(sim_id));
            }
        }

        [ProtoMember(2)]
        public ulong career_situation_id {
            get => __pbn__career_situation_id.GetValueOrDefault();
            set {
                // Assigning 0 to an unset id equals the getter's default and returns early, so the
                // field stays absent; any nonzero id is stored.
                if (career_situation_id == value) return;
                __pbn__career_situation_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(career_situation_id));
            }
        }

        public bool ShouldSerializecareer_situation_id()
        {
            return __pbn__career_situation_id != null;
        }

        public void Resetcareer_situation_id()
        {
            __pbn__career_situation_id = null;
        }

        [ProtoMember(3)]
        public bool enable {
            get => __pbn__enable.GetValueOrDefault();
            set {
                // Comparing with the stored flag lets false be recorded even while the flag
                // is unset.
                if (__pbn__enable == value) return;
                __pbn__enable = value;
                IsChanged = true;
                OnPropertyChanged(nameof(enable));
            }
        }

        /// <summary>
        /// True after any assignment of true or false, because the enable setter compares the
        /// nullable field directly.
        /// </summary>
        public bool ShouldSerializeenable()
        {
            return __pbn__enable != null;
        }

        public void Resetenable()
        {
            __pbn__enable = null;
        }

        [ProtoMember(4)]
        public ulong career_uid {
            get => __pbn__career_uid.GetValueOrDefault();
            set {
                // Unlike enable, this setter compares through the getter, so a first assignment of
                // 0 is not recorded.
                if (career_uid == value) return;
                __pbn__career_uid = value;
                IsChanged = true;
                OnPropertyChanged(nameof(career_uid));
            }
        }

        public bool ShouldSerializecareer_uid()
        {
            return __pbn__career_uid != null;
        }

        public void Resetcareer_uid()
        {
            __pbn__career_uid = null;
        }

        /// <summary>
        /// Keeps wire fields without a matching member so they are written back when the message is
        /// serialized again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }
}
