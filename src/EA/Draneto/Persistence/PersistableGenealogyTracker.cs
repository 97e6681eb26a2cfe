/*
 * Describes the saved genealogy state as protobuf-net messages: a tracker with two repeated lists,
 * family relations and relationship tropes, stored on PersistenceMaster.PersistableData as
 * extension field 21024. Each FamilyRelation pairs a RelationshipIndex with a sim id, and each
 * RelationshipTrope pairs a sim id with a trope id. All four scalar fields are marked required, so
 * they are written even when zero and have no ShouldSerialize or Reset companions.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{

    [global::ProtoBuf.ProtoContract()]
    public class PersistableGenealogyTracker : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Get-only lists set up at construction, so they are never null; deserialisation adds
        /// entries into them, and callers change contents with Add and Remove, which raises no
        /// property change.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public System.Collections.Generic.List<FamilyRelation> family_relations { get; } = new System.Collections.Generic.List<FamilyRelation>();

        [global::ProtoBuf.ProtoMember(2)]
        public System.Collections.Generic.List<RelationshipTrope> relationship_tropes { get; } = new System.Collections.Generic.List<RelationshipTrope>();

        public static class Extensions
        {
            /// <summary>
            /// 21024 must stay unique among extension numbers on PersistableData; the other
            /// components here use 21027 to 21031. A null container yields null, while Set passes
            /// it straight to AppendValue.
            /// </summary>
            public static global::EA.Draneto.Persistence.PersistableGenealogyTracker Getpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj) =>
                obj == null ? default : global::ProtoBuf.Extensible.GetValue<global::EA.Draneto.Persistence.PersistableGenealogyTracker>(obj, 21024);
            public static void Setpersistable_data(global::EA.Draneto.Persistence.PersistenceMaster.PersistableData obj, global::EA.Draneto.Persistence.PersistableGenealogyTracker value) =>
                global::ProtoBuf.Extensible.AppendValue(obj, 21024, value);
        }
    }

    [global::ProtoBuf.ProtoContract()]
    public class FamilyRelation : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private RelationshipIndex __pbn__relation_type;
        /// <summary>
        /// The enum goes on the wire as a varint of its underlying integer; IsRequired means a
        /// value of 0 is still written rather than omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"relation_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RelationshipIndex relation_type
        {
            get { return __pbn__relation_type; }
            // Plain field with no nullable wrapper, so unlike the optional fields elsewhere an
            // unset value cannot be told apart from 0.
            set { if (__pbn__relation_type == value) return; __pbn__relation_type = value; IsChanged = true; OnPropertyChanged("relation_type"); }
        }

        private ulong __pbn__sim_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"sim_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong sim_id
        {
            get { return __pbn__sim_id; }
            set { if (__pbn__sim_id == value) return; __pbn__sim_id = value; IsChanged = true; OnPropertyChanged("sim_id"); }
        }

    }

    [global::ProtoBuf.ProtoContract()]
    public class RelationshipTrope : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong __pbn__sim_id;
        /// <summary>
        /// Both ids are written on every save, so an entry with sim_id 0 and trope_id 0 still
        /// writes two fields holding 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sim_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong sim_id
        {
            get { return __pbn__sim_id; }
            set { if (__pbn__sim_id == value) return; __pbn__sim_id = value; IsChanged = true; OnPropertyChanged("sim_id"); }
        }

        private ulong __pbn__trope_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"trope_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong trope_id
        {
            get { return __pbn__trope_id; }
            set { if (__pbn__trope_id == value) return; __pbn__trope_id = value; IsChanged = true; OnPropertyChanged("trope_id"); }
        }

    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
