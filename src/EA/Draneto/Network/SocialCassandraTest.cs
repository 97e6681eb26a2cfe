/*
 * Carries a single enum opcode in a protobuf-net message with change notification. An unset opcode
 * reads as CASSANDRA_CLOSE_SOCKET, the same value the DefaultValue attribute names.
 * ShouldSerializeopcode tells the serializer whether a value was stored.
 */
namespace EA.Draneto.Network
{
    using global::System;
    [global::ProtoBuf.ProtoContract(Name = @"SocialCassandraTest", IgnoreListHandling = true)]
    public class SocialCassandraTest : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        
        private CassandraTestCode? __pbn__opcode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"opcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(CassandraTestCode.CASSANDRA_CLOSE_SOCKET)]
        public CassandraTestCode opcode
        {
            get => __pbn__opcode ?? CassandraTestCode.CASSANDRA_CLOSE_SOCKET;
            set
            {
                // The getter supplies CASSANDRA_CLOSE_SOCKET when the field is unset, so assigning
                // that value to a fresh message changes nothing and leaves the field absent.
                if (opcode == value)
                {
                    return;
                }

                __pbn__opcode = value;

                IsChanged = true;
                OnPropertyChanged("opcode");
            }
        }
        public bool ShouldSerializeopcode() => __pbn__opcode != null;
        public void Resetopcode() => __pbn__opcode = null;
    }
}
