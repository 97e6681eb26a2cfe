/*
 * Defines protobuf-net message classes that also act as change-tracking view models: one holds a
 * list of suppression entries, and the other two each wrap a single unsigned array. Every property
 * setter ignores an equal value; otherwise it stores the new value, sets IsChanged and raises a
 * property-changed notification. This keeps bindings and dirty tracking in step with edited data.
 * Each class keeps protobuf fields it does not map in a private extension object, reached through
 * IExtensible.
 */
using EA.Draneto.Persistence;
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class PersistableUiDialogService : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Stores fields the serializer reads but does not map to a member, so they are written
        /// back on the next save; it is created only when a caller passes createIfMissing as true.
        /// </summary>
        private IExtension __pbn__extensionData;

        /// <summary>
        /// The list is never replaced, only filled. Adding or removing entries sets no IsChanged
        /// flag and raises no notification; only edits to an entry's own properties do.
        /// </summary>
        [ProtoMember(1)]
        public List<SuppressionEntry> suppression_entries { get; } = new List<SuppressionEntry>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        [ProtoContract()]
        public class SuppressionEntry : ViewModelBase, IExtensible
        {
            private IExtension __pbn__extensionData;

            /// <summary>
            /// IsRequired makes protobuf-net write this field even when its value is 0.
            /// </summary>
            [ProtoMember(1, IsRequired = true)]
            public uint group_id
            {
                get { return _group_id; }
                set
                {
                    if (_group_id == value) return;
                    _group_id = value;
                    IsChanged = true;
                    base.OnPropertyChanged("group_id");
                }
            }
            private uint _group_id;

            [ProtoMember(2, IsRequired = true)]
            public int suppression_count
            {
                get { return _suppression_count; }
                set
                {
                    if (_suppression_count == value) return;
                    _suppression_count = value;
                    IsChanged = true;
                    base.OnPropertyChanged("suppression_count");
                }
            }
            private int _suppression_count;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
            }
        }
    }

    [ProtoContract]
    public class BodyTypesList : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        [ProtoMember(1)]
        public uint[] body_types
        {
            get { return _body_types; }
            set
            {
                // object.Equals compares arrays by reference. A new array with the same elements
                // still counts as a change, while editing an element of the current array in place
                // raises nothing.
                if (object.Equals(_body_types, value)) return;
                _body_types = value;
                IsChanged = true;
                base.OnPropertyChanged("body_types");
            }
        }
        private uint[] _body_types;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }
    }

    [ProtoContract]
    public class ColorShiftList : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        [ProtoMember(1)]
        public ulong[] color_shift
        {
            get { return _color_shift; }
            set
            {
                // Same reference comparison as body_types: a new array with the same elements
                // still counts as a change, and in-place edits raise nothing.
                if (object.Equals(_color_shift, value)) return;
                _color_shift = value;
                IsChanged = true;
                base.OnPropertyChanged("color_shift");
            }
        }
        private ulong[] _color_shift;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }
    }
}
