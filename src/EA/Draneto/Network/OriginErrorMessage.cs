/*
 * Holds an error code and error text as a protobuf-net message that also reports edits through its
 * view-model base. Each field keeps a nullable backing value, so null means absent: the getter
 * then returns 0 or an empty string. ShouldSerialize reports whether the field is present, and
 * Reset makes it absent again. Every setter that changes a value sets IsChanged and raises a
 * notification with the property name.
 */
using System;
namespace EA.Draneto.Network
{
    using global::System;
    [global::ProtoBuf.ProtoContract(Name = @"OriginErrorMessage", IgnoreListHandling = true)]
    public class OriginErrorMessage : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        
        private uint? __pbn__errorcode;
        /// <summary>
        /// TwosComplement on a uint writes a plain varint, so code 5 takes one byte after the tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"errorcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint errorcode
        {
            get => __pbn__errorcode ?? default;
            set
            {
                // The check reads the getter, so assigning 0 to an absent code returns here and
                // the field stays absent and unwritten.
                if (errorcode == value)
                {
                    return;
                }

                __pbn__errorcode = value;

                IsChanged = true;
                OnPropertyChanged("errorcode");
            }
        }
        public bool ShouldSerializeerrorcode() => __pbn__errorcode != null;
        public void Reseterrorcode() => __pbn__errorcode = null;
        
        private string __pbn__errormessage;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"errormessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string errormessage
        {
            get => __pbn__errormessage ?? "";
            set
            {
                // This compares the backing field, not the getter, so assigning "" to an absent
                // message stores it and makes it present.
                if (string.Equals(__pbn__errormessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                __pbn__errormessage = value;

                IsChanged = true;
                OnPropertyChanged("errormessage");
            }
        }
        public bool ShouldSerializeerrormessage() => __pbn__errormessage != null;
        public void Reseterrormessage() => __pbn__errormessage = null;
    }
}
