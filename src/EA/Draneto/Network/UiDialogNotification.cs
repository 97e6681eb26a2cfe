/*
 * Describes how a dialog is shown as a notification, as a protobuf-net message that is also a view
 * model, along with the enums it uses. It travels inside a UiDialogMessage as extension field 102,
 * which the nested Extensions helpers read and write. Enum and scalar fields keep nullable backing
 * values. Each getter falls back to the value named in its DefaultValue attribute, ShouldSerialize
 * methods let protobuf-net write only fields that hold a value, and Reset methods clear them.
 * Setters skip equal values; otherwise they store the value, set IsChanged and call
 * OnPropertyChanged.
 */
using System.ComponentModel;
using ProtoBuf;
using SolneNia.ViewModels;


#nullable disable

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UiDialogNotification : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Keeps wire fields this contract does not declare, so they stay with the object.
        /// </summary>
        private IExtension __pbn__extensionData;
        private UiDialogNotification.NotificationExpandBehavior? __pbn__expand_behavior;
        private UiDialogNotification.NotificationCriticality? __pbn__criticality;
        private UiDialogNotification.NotificationLevel? __pbn__information_level;
        private UiDialogNotification.NotificationVisualType? __pbn__visual_type;
        private UiDialogChoiceMessage primaryIconResponse;
        private UiDialogChoiceMessage secondaryIconResponse;
        private ulong? __pbn__save_uid;
        private bool? __pbn__does_persist;
        private UiCareerNotificationArgs careerArgs;
        private UiDialogNotification.NotificationAutoDeleteReason? __pbn__auto_delete_reason;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        [DefaultValue(UiDialogNotification.NotificationExpandBehavior.USER_SETTING)]
        public UiDialogNotification.NotificationExpandBehavior expand_behavior
        {
            // Unset reads as USER_SETTING, the zero value. Setting USER_SETTING on a fresh object
            // matches that and leaves the field absent, while FORCE_EXPAND is stored and written
            // as 1.
            get => this.__pbn__expand_behavior ?? UiDialogNotification.NotificationExpandBehavior.USER_SETTING;
            set
            {
                if (this.expand_behavior == value)
                    return;
                this.__pbn__expand_behavior = new UiDialogNotification.NotificationExpandBehavior?(value);
                IsChanged = true;
                OnPropertyChanged("expand_behavior");
            }
        }

        public bool ShouldSerializeexpand_behavior() => this.__pbn__expand_behavior.HasValue;

        public void Resetexpand_behavior() => this.__pbn__expand_behavior = new UiDialogNotification.NotificationExpandBehavior?();

        [ProtoMember(2)]
        [DefaultValue(UiDialogNotification.NotificationCriticality.DEFAULT)]
        public UiDialogNotification.NotificationCriticality criticality
        {
            get => this.__pbn__criticality ?? UiDialogNotification.NotificationCriticality.DEFAULT;
            set
            {
                if (this.criticality == value)
                    return;
                this.__pbn__criticality = new UiDialogNotification.NotificationCriticality?(value);
                IsChanged = true;
                OnPropertyChanged("criticality");
            }
        }

        public bool ShouldSerializecriticality() => this.__pbn__criticality.HasValue;

        public void Resetcriticality() => this.__pbn__criticality = new UiDialogNotification.NotificationCriticality?();

        [ProtoMember(3)]
        [DefaultValue(UiDialogNotification.NotificationLevel.PLAYER)]
        public UiDialogNotification.NotificationLevel information_level
        {
            // Unset reads as PLAYER. Example: set SIM, then PLAYER, and the field holds PLAYER
            // with presence kept, so 0 is sent explicitly.
            get => this.__pbn__information_level ?? UiDialogNotification.NotificationLevel.PLAYER;
            set
            {
                if (this.information_level == value)
                    return;
                this.__pbn__information_level = new UiDialogNotification.NotificationLevel?(value);
                IsChanged = true;
                OnPropertyChanged("information_level");
            }
        }

        public bool ShouldSerializeinformation_level() => this.__pbn__information_level.HasValue;

        public void Resetinformation_level() => this.__pbn__information_level = new UiDialogNotification.NotificationLevel?();

        [ProtoMember(4)]
        [DefaultValue(UiDialogNotification.NotificationVisualType.INFORMATION)]
        public UiDialogNotification.NotificationVisualType visual_type
        {
            get => this.__pbn__visual_type ?? UiDialogNotification.NotificationVisualType.INFORMATION;
            set
            {
                if (this.visual_type == value)
                    return;
                this.__pbn__visual_type = new UiDialogNotification.NotificationVisualType?(value);
                IsChanged = true;
                OnPropertyChanged("visual_type");
            }
        }

        public bool ShouldSerializevisual_type() => this.__pbn__visual_type.HasValue;

        public void Resetvisual_type() => this.__pbn__visual_type = new UiDialogNotification.NotificationVisualType?();

        [ProtoMember(5)]
        public UiDialogChoiceMessage primary_icon_response
        {
            get => this.primaryIconResponse;
            set
            {
                // The same instance, or null over null, returns early; other cases go to
                // UiDialogChoiceMessage's Equals.
                if (object.Equals(this.primaryIconResponse, value))
                    return;
                this.primaryIconResponse = value;
                IsChanged = true;
                OnPropertyChanged("primary_icon_response");
            }
        }

        [ProtoMember(6)]
        public UiDialogChoiceMessage secondary_icon_response
        {
            get => this.secondaryIconResponse;
            set
            {
                if (object.Equals(this.secondaryIconResponse, value))
                    return;
                this.secondaryIconResponse = value;
                IsChanged = true;
                OnPropertyChanged("secondary_icon_response");
            }
        }

        [ProtoMember(7)]
        public ulong save_uid
        {
            get => this.__pbn__save_uid.GetValueOrDefault();
            set
            {
                if (this.save_uid == value)
                    return;
                this.__pbn__save_uid = new ulong?(value);
                IsChanged = true;
                OnPropertyChanged("save_uid");
            }
        }

        public bool ShouldSerializesave_uid() => this.__pbn__save_uid.HasValue;

        public void Resetsave_uid() => this.__pbn__save_uid = new ulong?();

        [ProtoMember(8)]
        [DefaultValue(true)]
        public bool does_persist
        {
            get
            {
                // Unset means true: null gives true, a stored false gives false and a stored true
                // gives true.
                bool? nullable = this.__pbn__does_persist;
                return !nullable.HasValue || nullable.GetValueOrDefault();
            }
            set
            {
                // Because unset already reads as true, setting true on a fresh object is a no-op
                // and nothing is serialized. Only false, or true after false, marks the field
                // present.
                if (this.does_persist == value)
                    return;
                this.__pbn__does_persist = new bool?(value);
                IsChanged = true;
                OnPropertyChanged("does_persist");
            }
        }

        public bool ShouldSerializedoes_persist() => this.__pbn__does_persist.HasValue;

        /// <summary>
        /// Puts does_persist back to its true default without setting IsChanged or calling
        /// OnPropertyChanged.
        /// </summary>
        public void Resetdoes_persist() => this.__pbn__does_persist = new bool?();

        [ProtoMember(9)]
        public UiCareerNotificationArgs career_args
        {
            get => this.careerArgs;
            set
            {
                // career_args has no presence flag; null stands for no career payload.
                if (object.Equals(this.careerArgs, value))
                    return;
                this.careerArgs = value;
                IsChanged = true;
                OnPropertyChanged("career_args");
            }
        }

        [ProtoMember(10)]
        [DefaultValue(UiDialogNotification.NotificationAutoDeleteReason.NO_REASON)]
        public UiDialogNotification.NotificationAutoDeleteReason auto_delete_reason
        {
            get => this.__pbn__auto_delete_reason ?? UiDialogNotification.NotificationAutoDeleteReason.NO_REASON;
            set
            {
                if (this.auto_delete_reason == value)
                    return;
                this.__pbn__auto_delete_reason = new UiDialogNotification.NotificationAutoDeleteReason?(value);
                IsChanged = true;
                OnPropertyChanged("auto_delete_reason");
            }
        }

        public bool ShouldSerializeauto_delete_reason() => this.__pbn__auto_delete_reason.HasValue;

        public void Resetauto_delete_reason() => this.__pbn__auto_delete_reason = new UiDialogNotification.NotificationAutoDeleteReason?();

        /// <summary>
        /// Reads and writes this message as field 102 in the extension data of a UiDialogMessage.
        /// </summary>
        public static class Extensions
        {
            /// <summary>
            /// A null message returns null without reaching the extension store; otherwise the
            /// value is read from field 102.
            /// </summary>
            public static UiDialogNotification Getdialog(UiDialogMessage obj)
              => obj == null ? null : Extensible.GetValue<UiDialogNotification>(obj, 102);

            /// <summary>
            /// Appends value to obj's extension data under field 102 rather than replacing what is
            /// already stored there.
            /// </summary>
            public static void Setdialog(UiDialogMessage obj, UiDialogNotification value)
              => Extensible.AppendValue<UiDialogNotification>(obj, 102, value);
        }

        /// <summary>
        /// Enum numbers are the wire values, and each getter falls back to the 0 member when its
        /// field is unset.
        /// </summary>
        [ProtoContract]
        public enum NotificationAutoDeleteReason
        {
            NO_REASON = 0,
            LEAVE_LIVE_MODE = 1,
        }

        [ProtoContract]
        public enum NotificationCriticality
        {
            DEFAULT = 0,
            URGENT = 1,
        }

        [ProtoContract]
        public enum NotificationExpandBehavior
        {
            USER_SETTING = 0,
            FORCE_EXPAND = 1,
        }

        [ProtoContract]
        public enum NotificationLevel
        {
            /// <summary>
            /// GALLERY is 2; existing numbers must stay fixed, since they are what goes on the
            /// wire.
            /// </summary>
            PLAYER = 0,
            SIM = 1,
            GALLERY = 2,
        }

        [ProtoContract]
        public enum NotificationVisualType
        {
            INFORMATION = 0,
            SPEECH = 1,
            SPECIAL_MOMENT = 2,
        }
    }
}
