/*
 * Carries a preferences change as a protocol-buffer message with view-model change reporting. It
 * has two optional ulong fields tracked by nullable backing values with ShouldSerialize and Reset
 * methods, and two ulong arrays. Setters skip equal values; otherwise they store the value, set
 * IsChanged and call OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class PreferencesUpdate : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__career_uid;
        private ulong? __pbn__revealed_preference_id;
        private ulong[] __pbn__client_preferences;
        private ulong[] __pbn__known_client_preferences;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public ulong career_uid
        {
            get => __pbn__career_uid.GetValueOrDefault();
            set
            {
                // Setting 0 on an unset field returns here without storing, so career_uid stays
                // unserialized. Only a nonzero value makes ShouldSerializecareer_uid true.
                if (career_uid == value)
                    return;

                __pbn__career_uid = value;
                IsChanged = true;
                OnPropertyChanged(nameof(career_uid));
            }
        }
        public bool ShouldSerializecareer_uid() => __pbn__career_uid != null;
        /// <summary>
        /// Clears the field to null without setting IsChanged or calling OnPropertyChanged.
        /// </summary>
        public void Resetcareer_uid() => __pbn__career_uid = null;

        [global::ProtoBuf.ProtoMember(2)]
        public ulong revealed_preference_id
        {
            get => __pbn__revealed_preference_id.GetValueOrDefault();
            set
            {
                if (revealed_preference_id == value)
                    return;

                __pbn__revealed_preference_id = value;
                IsChanged = true;
                OnPropertyChanged(nameof(revealed_preference_id));
            }
        }
        public bool ShouldSerializerevealed_preference_id() => __pbn__revealed_preference_id != null;
        public void Resetrevealed_preference_id() => __pbn__revealed_preference_id = null;

        [global::ProtoBuf.ProtoMember(3)]
        public ulong[] client_preferences
        {
            get => __pbn__client_preferences;
            set
            {
                // Arrays compare by reference here. A new array with equal contents counts as a
                // change, while in-place edits to the current array are not detected.
                if (object.Equals(client_preferences, value))
                    return;

                __pbn__client_preferences = value;
                IsChanged = true;
                OnPropertyChanged(nameof(client_preferences));
            }
        }

        [global::ProtoBuf.ProtoMember(4)]
        public ulong[] known_client_preferences
        {
            get => __pbn__known_client_preferences;
            set
            {
                if (object.Equals(known_client_preferences, value))
                    return;

                __pbn__known_client_preferences = value;
                IsChanged = true;
                OnPropertyChanged(nameof(known_client_preferences));
            }
        }
    }
}
