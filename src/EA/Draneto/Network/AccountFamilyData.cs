namespace EA.Draneto.Network
{
    /// <summary>
    /// The account part of a household: its name and its sims.
    /// Only the fields this program reads are declared. Their field numbers are given in order here
    /// and are not the game's; other fields are kept as unknown fields and written back unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class AccountFamilyData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1), global::System.ComponentModel.DefaultValue("")]
        public string familyname
        {
            get { return __pbn__familyname ?? ""; }
            set { if (__pbn__familyname == value) return; __pbn__familyname = value; IsChanged = true; OnPropertyChanged(nameof(familyname)); }
        }
        public bool ShouldSerializefamilyname() => __pbn__familyname != null;
        public void Resetfamilyname() => __pbn__familyname = null;
        private string __pbn__familyname;

        [global::ProtoBuf.ProtoMember(2)]
        public global::System.Collections.Generic.List<global::EA.Draneto.Persistence.SimData> sim { get; } = new global::System.Collections.Generic.List<global::EA.Draneto.Persistence.SimData>();
    }
}
