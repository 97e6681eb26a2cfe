namespace EA.Draneto.Persistence
{
    /// <summary>
    /// The custom pronouns of a sim.
    /// Only the fields this program reads are declared. Their field numbers are given in order here
    /// and are not the game's; other fields are kept as unknown fields and written back unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SimPronounList : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public global::System.Collections.Generic.List<SimPronoun> pronouns { get; } = new global::System.Collections.Generic.List<SimPronoun>();

        /// <summary>
        /// One pronoun of a sim.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public class SimPronoun : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            [global::ProtoBuf.ProtoMember(1), global::System.ComponentModel.DefaultValue("")]
            public string pronoun
            {
                get { return __pbn__pronoun ?? ""; }
                set { if (__pbn__pronoun == value) return; __pbn__pronoun = value; IsChanged = true; OnPropertyChanged(nameof(pronoun)); }
            }
            public bool ShouldSerializepronoun() => __pbn__pronoun != null;
            public void Resetpronoun() => __pbn__pronoun = null;
            private string __pbn__pronoun;
        }
    }
}
