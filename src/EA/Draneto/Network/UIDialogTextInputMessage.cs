/*
 * Protobuf-net contract for one text field in a dialog: a required text_input_name plus optional
 * texts, length and numeric bounds, a profanity flag and a height. Optional ints and the bool sit
 * in nullable backing fields, read as 0 or false when unset, and are written only when their
 * ShouldSerialize method returns true. Setters store and notify only on a real change, and the
 * Reset methods clear presence without notifying. Nothing here checks that min_length is at most
 * max_length or that min_value is at most max_value.
 */
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UiDialogTextInputMessage : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Holds incoming fields whose tags this class does not declare, such as 7 to 9, so they
        /// are written back unchanged.
        /// </summary>
        private IExtension __pbn__extensionData;
        private string __pbn__text_input_name;
        private LocalizedString __pbn__default_text;
        private LocalizedString __pbn__initial_value;
        private int? __pbn__min_length;
        private int? __pbn__max_length;
        private LocalizedString __pbn__restricted_characters;
        private LocalizedString __pbn__input_too_short_tooltip;
        private LocalizedString __pbn__title;
        private int? __pbn__max_value;
        private LocalizedString __pbn__input_invalid_max_tooltip;
        private int? __pbn__min_value;
        private LocalizedString __pbn__input_invalid_min_tooltip;
        private bool? __pbn__check_profanity;
        private int? __pbn__height;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true)]
        public string text_input_name
        {
            // Returns the raw field, so unlike UiDialogMessage.background_audio_event this can be
            // null even though the field is required.
            get => __pbn__text_input_name;
            set
            {
                // Ordinal, case-sensitive comparison: changing "Name" to "name" counts as a
                // change.
                if (string.Equals(__pbn__text_input_name, value, StringComparison.Ordinal))
                { return; }

                __pbn__text_input_name = value;
                IsChanged = true;
                OnPropertyChanged(nameof(text_input_name));
            }
        }

        [ProtoMember(2)]
        public LocalizedString default_text
        {
            get => __pbn__default_text;
            set
            {
                if (Equals(__pbn__default_text, value))
                { return; }

                __pbn__default_text = value;
                IsChanged = true;
                OnPropertyChanged(nameof(default_text));
            }
        }

        [ProtoMember(3)]
        public LocalizedString initial_value
        {
            get => __pbn__initial_value;
            set
            {
                if (Equals(__pbn__initial_value, value))
                { return; }

                __pbn__initial_value = value;
                IsChanged = true;
                OnPropertyChanged(nameof(initial_value));
            }
        }

        [ProtoMember(4)]
        public int min_length
        {
            get => __pbn__min_length.GetValueOrDefault();
            set
            {
                // Compares through the getter. On a new message, min_length = 0 returns here and
                // ShouldSerializemin_length stays false. Setting 3 and then 0 stores 0, and tag 4
                // is written as 0.
                if (min_length == value)
                { return; }

                __pbn__min_length = value;
                IsChanged = true;
                OnPropertyChanged(nameof(min_length));
            }
        }

        /// <summary>
        /// protobuf-net calls this by name to decide whether tag 4 is written.
        /// </summary>
        public bool ShouldSerializemin_length() => __pbn__min_length != null;

        /// <summary>
        /// Skips the setter, so IsChanged is not set and no PropertyChanged event is raised.
        /// </summary>
        public void Resetmin_length() => __pbn__min_length = null;

        [ProtoMember(5)]
        public int max_length
        {
            // Unset reads 0. Before treating 0 as a limit of zero characters, check
            // ShouldSerializemax_length.
            get => __pbn__max_length.GetValueOrDefault();
            set
            {
                if (max_length == value)
                { return; }

                __pbn__max_length = value;
                IsChanged = true;
                OnPropertyChanged(nameof(max_length));
            }
        }

        public bool ShouldSerializemax_length() => __pbn__max_length != null;

        public void Resetmax_length() => __pbn__max_length = null;

        [ProtoMember(6)]
        public LocalizedString restricted_characters
        {
            get => __pbn__restricted_characters;
            set
            {
                if (Equals(__pbn__restricted_characters, value))
                { return; }

                __pbn__restricted_characters = value;
                IsChanged = true;
                OnPropertyChanged(nameof(restricted_characters));
            }
        }

        /// <summary>
        /// The tags jump from 6 to 10 here. Each member's own tag, not its position in the class,
        /// fixes the wire layout.
        /// </summary>
        [ProtoMember(10)]
        public LocalizedString input_too_short_tooltip
        {
            get => __pbn__input_too_short_tooltip;
            set
            {
                if (Equals(__pbn__input_too_short_tooltip, value))
                { return; }

                __pbn__input_too_short_tooltip = value;
                IsChanged = true;
                OnPropertyChanged(nameof(input_too_short_tooltip));
            }
        }

        [ProtoMember(11)]
        public LocalizedString title
        {
            get => __pbn__title;
            set
            {
                if (Equals(__pbn__title, value))
                { return; }

                __pbn__title = value;
                IsChanged = true;
                OnPropertyChanged(nameof(title));
            }
        }

        [ProtoMember(12)]
        public int max_value
        {
            get => __pbn__max_value.GetValueOrDefault();
            set
            {
                if (max_value == value)
                { return; }

                __pbn__max_value = value;
                IsChanged = true;
                OnPropertyChanged(nameof(max_value));
            }
        }

        public bool ShouldSerializemax_value() => __pbn__max_value != null;

        public void Resetmax_value() => __pbn__max_value = null;

        [ProtoMember(13)]
        public LocalizedString input_invalid_max_tooltip
        {
            get => __pbn__input_invalid_max_tooltip;
            set
            {
                if (Equals(__pbn__input_invalid_max_tooltip, value))
                { return; }

                __pbn__input_invalid_max_tooltip = value;
                IsChanged = true;
                OnPropertyChanged(nameof(input_invalid_max_tooltip));
            }
        }

        /// <summary>
        /// min_value and max_value are independent nullable ints. Reading both as 0 may mean
        /// neither was sent.
        /// </summary>
        [ProtoMember(14)]
        public int min_value
        {
            get => __pbn__min_value.GetValueOrDefault();
            set
            {
                if (min_value == value)
                { return; }

                __pbn__min_value = value;
                IsChanged = true;
                OnPropertyChanged(nameof(min_value));
            }
        }

        public bool ShouldSerializemin_value() => __pbn__min_value != null;

        public void Resetmin_value() => __pbn__min_value = null;

        [ProtoMember(15)]
        public LocalizedString input_invalid_min_tooltip
        {
            get => __pbn__input_invalid_min_tooltip;
            set
            {
                if (Equals(__pbn__input_invalid_min_tooltip, value))
                { return; }

                __pbn__input_invalid_min_tooltip = value;
                IsChanged = true;
                OnPropertyChanged(nameof(input_invalid_min_tooltip));
            }
        }

        [ProtoMember(16)]
        public bool check_profanity
        {
            get => __pbn__check_profanity.GetValueOrDefault();
            set
            {
                // Unset reads false, and assigning false while unset leaves tag 16 absent. An
                // explicit false is sent only after a true was stored.
                if (check_profanity == value)
                { return; }

                __pbn__check_profanity = value;
                IsChanged = true;
                OnPropertyChanged(nameof(check_profanity));
            }
        }

        public bool ShouldSerializecheck_profanity() => __pbn__check_profanity != null;

        public void Resetcheck_profanity() => __pbn__check_profanity = null;

        [ProtoMember(17)]
        public int height
        {
            // Unset reads 0, under the same presence rules as the other optional ints.
            get => __pbn__height.GetValueOrDefault();
            set
            {
                if (height == value)
                { return; }

                __pbn__height = value;
                IsChanged = true;
                OnPropertyChanged(nameof(height));
            }
        }

        public bool ShouldSerializeheight() => __pbn__height != null;

        /// <summary>
        /// Like the other reset helpers, this changes only the backing field.
        /// </summary>
        public void Resetheight() => __pbn__height = null;
    }
}
