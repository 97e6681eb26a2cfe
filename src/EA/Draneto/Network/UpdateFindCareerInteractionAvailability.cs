/*
 * Pairs an optional on/off flag with a localized tooltip in a protobuf message whose setters set
 * IsChanged and raise a property notification on change.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UpdateFindCareerInteractionAvailability : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// The flag is nullable so that an absent flag can be told apart from an explicit false;
        /// the getter reports absent as false.
        /// </summary>
        private bool? __pbn__enable;
        private LocalizedString __pbn__tooltip;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public bool enable
        {
            get => __pbn__enable.GetValueOrDefault();
            set
            {
                // While the flag is absent, assigning false matches the getter and is ignored, so
                // the flag stays unset and is not serialized until true is assigned at least once.
                if (enable == value)
                {
                    return;
                }
                __pbn__enable = value;
                IsChanged = true;
                OnPropertyChanged("enable");
            }
        }

        public bool ShouldSerializeenable() => __pbn__enable != null;

        /// <summary>
        /// Clears the flag back to absent without setting IsChanged or raising a notification.
        /// </summary>
        public void Resetenable() => __pbn__enable = null;

        [ProtoMember(2)]
        public LocalizedString tooltip
        {
            get => __pbn__tooltip;
            set
            {
                if (Equals(__pbn__tooltip, value))
                {
                    return;
                }
                __pbn__tooltip = value;
                IsChanged = true;
                OnPropertyChanged("tooltip");
            }
        }
    }
}
