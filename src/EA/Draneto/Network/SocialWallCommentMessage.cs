/*
 * Represents one wall comment as a protobuf-net message: a byte uuid, the author's id and persona,
 * the message text and a created_timestamp. Scalar fields use nullable backing values so that
 * absence stays distinct from a stored value, and each field has ShouldSerialize and Reset methods
 * over that state. Setters ignore equal values; otherwise they store the value, set IsChanged and
 * raise a property notification.
 */
using System;
namespace EA.Draneto.Network
{
    using global::System;
    using global::System.Collections.Generic;
    [global::ProtoBuf.ProtoContract(Name = @"SocialWallCommentMessage", IgnoreListHandling = true)]
    public class SocialWallCommentMessage : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        
        private byte[] __pbn__uuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] uuid
        {
            get => __pbn__uuid;
            set
            {
                // Comparison is by array reference. A fresh array with the same bytes counts as a
                // change, while writing into the current array bypasses the setter and sends no
                // notification.
                if (Equals(uuid, value))
                {
                    return;
                }

                __pbn__uuid = value;

                IsChanged = true;
                OnPropertyChanged("uuid");
            }
        }
        public bool ShouldSerializeuuid() => __pbn__uuid != null;
        public void Resetuuid() => __pbn__uuid = null;
        
        private ulong? __pbn__author_id;
        /// <summary>
        /// author_id and created_timestamp are fixed64: eight bytes each when present, none when
        /// absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"author_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong author_id
        {
            get => __pbn__author_id ?? default;
            set
            {
                if (author_id == value)
                {
                    return;
                }

                __pbn__author_id = value;

                IsChanged = true;
                OnPropertyChanged("author_id");
            }
        }
        public bool ShouldSerializeauthor_id() => __pbn__author_id != null;
        public void Resetauthor_id() => __pbn__author_id = null;
        
        private string __pbn__author_persona;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"author_persona", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string author_persona
        {
            get => __pbn__author_persona ?? "";
            set
            {
                // Null and "" are distinct here. Setting "" keeps the persona present, whereas
                // setting null clears presence as Resetauthor_persona would, but also raises a
                // notification.
                if (string.Equals(__pbn__author_persona, value, StringComparison.Ordinal))
                {
                    return;
                }

                __pbn__author_persona = value;

                IsChanged = true;
                OnPropertyChanged("author_persona");
            }
        }
        public bool ShouldSerializeauthor_persona() => __pbn__author_persona != null;
        public void Resetauthor_persona() => __pbn__author_persona = null;
        
        private string __pbn__message;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string message
        {
            // Absent text reads as "", so callers need ShouldSerializemessage to tell an empty
            // comment from a missing one.
            get => __pbn__message ?? "";
            set
            {
                if (string.Equals(__pbn__message, value, StringComparison.Ordinal))
                {
                    return;
                }

                __pbn__message = value;

                IsChanged = true;
                OnPropertyChanged("message");
            }
        }
        public bool ShouldSerializemessage() => __pbn__message != null;
        public void Resetmessage() => __pbn__message = null;
        
        private ulong? __pbn__created_timestamp;
        /// <summary>
        /// The timestamp is a raw ulong, with no unit conversion in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"created_timestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong created_timestamp
        {
            get => __pbn__created_timestamp ?? default;
            set
            {
                // A timestamp of 0 assigned while the field is absent is dropped by this check, so
                // it is not written.
                if (created_timestamp == value)
                {
                    return;
                }

                __pbn__created_timestamp = value;

                IsChanged = true;
                OnPropertyChanged("created_timestamp");
            }
        }
        public bool ShouldSerializecreated_timestamp() => __pbn__created_timestamp != null;
        public void Resetcreated_timestamp() => __pbn__created_timestamp = null;
    }
}
