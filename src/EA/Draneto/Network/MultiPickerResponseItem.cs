/*
 * Describes one picker's answer as a protobuf-net message: the picker's id, the chosen ids and the
 * related control ids. Each setter stores a value, sets IsChanged and calls OnPropertyChanged only
 * when the value differs. picker_id keeps a nullable backing field, so it is written only after
 * being set.
 */
using ProtoBuf;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class MultiPickerResponseItem : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong[] _choices;
        /// <summary>
        /// No DataFormat is given, so each element of tag 1 is written as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public ulong[] choices
        {
            get { return _choices; }
            set
            {
                // object.Equals compares arrays by reference, so edits made inside the current
                // array are not detected; only assigning a different array instance counts.
                if (!object.Equals(_choices, value))
                {
                    _choices = value;
                    IsChanged = true;
                    OnPropertyChanged("choices");
                }
            }
        }

        private uint? __pbn__picker_id;
        [global::ProtoBuf.ProtoMember(2)]
        public uint picker_id
        {
            get { return __pbn__picker_id ?? default(uint); }
            // Example: with picker_id unset the getter yields 0, so assigning 0 matches and stores
            // nothing; assigning 3 stores 3 and makes ShouldSerializepicker_id true.
            set
            {
                if (picker_id != value) 
                { 
                    __pbn__picker_id = value;
                    IsChanged = true;
                    OnPropertyChanged("picker_id");
                }
            }
        }
        public bool ShouldSerializepicker_id() => __pbn__picker_id != null;
        public void Resetpicker_id() => __pbn__picker_id = null;

        private uint[] _control_ids;
        [global::ProtoBuf.ProtoMember(3)]
        public uint[] control_ids
        {
            get { return _control_ids; }
            set
            {
                // The same reference-only comparison as choices applies to the control id array.
                if (!object.Equals(_control_ids, value))
                {
                    _control_ids = value;
                    IsChanged = true;
                    OnPropertyChanged("control_ids");
                }
            }
            
        }
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
