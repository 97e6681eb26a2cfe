/*
 * Defines the protobuf-net messages for a book view: an ordered page list, a tab list, a display
 * style and a context string, with each tab carrying a first_page_index and an icon. Each scalar
 * field lives in a nullable backing field, so "never set" is kept apart from "set to the default".
 * Getters fall back to the default, ShouldSerialize methods tell the serializer whether to write a
 * field, and setters raise change notifications through the view-model base.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace EA.Draneto.Network {

    [ProtoContract]
    public class BookView : SolneNia.ViewModels.ViewModelBase, IExtensible {
        /// <summary>
        /// Holds any fields the serializer read but this class does not declare, so they survive a
        /// later re-serialization; GetExtensionObject creates it on first use.
        /// </summary>
        private IExtension __pbn__extensionData;
        private BookDisplayStyle? __pbn__style;
        private string __pbn__context;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// The list has no setter, so adding or removing pages never sets IsChanged or raises
        /// PropertyChanged here.
        /// </summary>
        [ProtoMember(1)]
        public System.Collections.Generic.List<BookPageMessage> pages { get; } = new System.Collections.Generic.List<BookPageMessage>();

        [ProtoMember(2)]
        [System.ComponentModel.DefaultValue(BookDisplayStyle.DEFAULT)]
        public BookDisplayStyle style {
            get { return __pbn__style.GetValueOrDefault(); }
            set {
                // This compares against the getter, so while the style is unset, assigning DEFAULT
                // returns here: the field stays null, ShouldSerializestyle stays false and no
                // notification fires.
                if (style == value) return;
                __pbn__style = value;
                IsChanged = true;
                OnPropertyChanged("style");
            }
        }
        public bool ShouldSerializestyle() { return __pbn__style.HasValue; }
        public void Resetstyle() { __pbn__style = null; }

        [ProtoMember(4)]
        public System.Collections.Generic.List<BookTabMessage> tabs { get; } = new System.Collections.Generic.List<BookTabMessage>();

        [ProtoMember(5)]
        [System.ComponentModel.DefaultValue("")]
        public string context {
            get { return __pbn__context ?? ""; }
            set {
                // This compares the raw field and not the getter, so assigning "" while unset does
                // store it: ShouldSerializecontext turns true and an empty string is written,
                // although the getter returned "" before and after.
                if (string.Equals(__pbn__context, value, System.StringComparison.Ordinal)) return;
                __pbn__context = value;
                IsChanged = true;
                OnPropertyChanged("context");
            }
        }
        public bool ShouldSerializecontext() { return __pbn__context != null; }
        public void Resetcontext() { __pbn__context = null; }

        [global::ProtoBuf.ProtoContract()]
        public enum BookDisplayStyle
        {
            /// <summary>
            /// Zero is what GetValueOrDefault yields for an unset style, matching the DefaultValue
            /// attribute above.
            /// </summary>
            DEFAULT = 0,
            WITCH = 1,
        }
    }


    [ProtoContract]
    public class BookTabMessage : SolneNia.ViewModels.ViewModelBase, IExtensible {
        private IExtension __pbn__extensionData;
        private uint? __pbn__first_page_index;
        private IconInfo __pbn__icon_info;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public uint first_page_index {
            get { return __pbn__first_page_index.GetValueOrDefault(); }
            set {
                if (first_page_index == value) return;
                __pbn__first_page_index = value;
                IsChanged = true;
                OnPropertyChanged("first_page_index");
            }
        }
        public bool ShouldSerializefirst_page_index() { return __pbn__first_page_index.HasValue; }
        public void Resetfirst_page_index() { __pbn__first_page_index = null; }

        [ProtoMember(2)]
        public IconInfo icon_info {
            get { return __pbn__icon_info; }
            set {
                // A different IconInfo instance counts as a change; edits inside the current
                // instance raise notifications on that instance only.
                if (object.Equals(__pbn__icon_info, value)) return;
                __pbn__icon_info = value;
                IsChanged = true;
                OnPropertyChanged("icon_info");
            }
        }
    }
}
