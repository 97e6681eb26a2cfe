/*
 * Holds one skill entry of a sim picker row: a required fixed-size skill id, optional points and
 * an optional tooltip, all using the same change-tracking setters as the other row types.
 */
using ProtoBuf;

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class SimPickerSkillRowData : SolneNia.ViewModels.ViewModelBase, IExtensible
    {
        /// <summary>
        /// A plain ulong rather than nullable, so it has no ShouldSerialize/Reset pair and a
        /// never-set id reads as 0.
        /// </summary>
        private ulong _skill_id;

        /// <summary>
        /// FixedSize encodes the id as 8 bytes on the wire; the contract marks it required.
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
        public ulong skill_id
        {
            get => _skill_id;
            set
            {
                // Compares the raw field directly because there is no fallback; assigning 0 to a
                // fresh entry returns early.
                if (_skill_id == value)
                {
                    return;
                }

                _skill_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private uint? __pbn__current_points;

        [ProtoMember(2)]
        public uint current_points
        {
            // Null means absent and reads as 0; assigning 0 to an unset field is therefore a
            // no-op.
            get => __pbn__current_points ?? default;
            set
            {
                if (current_points == value)
                {
                    return;
                }

                __pbn__current_points = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializecurrent_points() => __pbn__current_points.HasValue;
        public void Resetcurrent_points() => __pbn__current_points = default;

        private LocalizedString _tooltip;

        [ProtoMember(3)]
        public LocalizedString tooltip
        {
            get => _tooltip;
            set
            {
                // Uses LocalizedString's own Equals; null over null returns without notifying.
                if (Equals(_tooltip, value))
                {
                    return;
                }

                _tooltip = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
