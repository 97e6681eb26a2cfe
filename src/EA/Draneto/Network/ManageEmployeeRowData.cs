/*
 * Represents one employee or candidate row: a required sim id, a satisfaction text, pay, current
 * and maximum career levels, and a list of skill entries. Unlike the optional members, sim_id has
 * a plain backing field with no unset state, so it is always serialized. The setters share one
 * pattern: return early on an equal value, otherwise store it, set IsChanged, then raise
 * OnPropertyChanged. Because of that order, handlers already see the object marked as changed.
 */
using DRASANEX.Draneto.Network;

namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class ManageEmployeeRowData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong __pbn__sim_id;

        /// <summary>
        /// IsRequired together with FixedSize means the id is always emitted as an eight-byte
        /// fixed64, even when it is zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong sim_id
        {
            get => __pbn__sim_id;
            set
            {
                // Compares the raw field directly, since there is no null state. A fresh row holds
                // 0, so assigning 0 raises no notification.
                if (__pbn__sim_id == value)
                    return;

                __pbn__sim_id = value;
                IsChanged = true;
                OnPropertyChanged("sim_id");
            }
        }

        private LocalizedString __pbn__satisfaction_string;
        [global::ProtoBuf.ProtoMember(2)]
        public LocalizedString satisfaction_string
        {
            get => __pbn__satisfaction_string;
            set
            {
                if (object.Equals(__pbn__satisfaction_string, value))
                    return;

                __pbn__satisfaction_string = value;
                IsChanged = true;
                OnPropertyChanged("satisfaction_string");
            }
        }

        /// <summary>
        /// Tag 4 sits between pay (3) and current_career_level (5) on the wire, even though this
        /// member is declared before pay.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        public System.Collections.Generic.List<ManageEmployeeSkillData> skill_data { get; } = new System.Collections.Generic.List<ManageEmployeeSkillData>();

        private uint? __pbn__pay;
        [global::ProtoBuf.ProtoMember(3)]
        public uint pay
        {
            get => __pbn__pay ?? default;
            set
            {
                if (pay == value)
                    return;

                __pbn__pay = value;
                IsChanged = true;
                OnPropertyChanged("pay");
            }
        }
        /// <summary>
        /// A member counts as set only after a setter stores a value different from the current
        /// one. The deserializer also assigns through the property, so a 0 read for pay leaves it
        /// unset, and it is then omitted on re-serialization.
        /// </summary>
        public bool ShouldSerializepay() => __pbn__pay != null;
        public void Resetpay() => __pbn__pay = null;

        /// <summary>
        /// Nothing here ties current_career_level to max_career_level. Either may be set higher
        /// than the other, and both read 0 when absent.
        /// </summary>
        private uint? __pbn__current_career_level;
        [global::ProtoBuf.ProtoMember(5)]
        public uint current_career_level
        {
            get => __pbn__current_career_level ?? default;
            set
            {
                if (current_career_level == value)
                    return;

                __pbn__current_career_level = value;
                IsChanged = true;
                OnPropertyChanged("current_career_level");
            }
        }
        public bool ShouldSerializecurrent_career_level() => __pbn__current_career_level != null;
        public void Resetcurrent_career_level() => __pbn__current_career_level = null;

        private uint? __pbn__max_career_level;
        [global::ProtoBuf.ProtoMember(6)]
        public uint max_career_level
        {
            get => __pbn__max_career_level ?? default;
            set
            {
                if (max_career_level == value)
                    return;

                __pbn__max_career_level = value;
                IsChanged = true;
                OnPropertyChanged("max_career_level");
            }
        }
        public bool ShouldSerializemax_career_level() => __pbn__max_career_level != null;
        public void Resetmax_career_level() => __pbn__max_career_level = null;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
