#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{

    /// <summary>
    /// Where a stolen object came from: a text, a household, or a career.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PersistableStolenComponent : global::SolneNia.ViewModels.ViewModelBase,
        global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private string __pbn__stolen_from_text;
        /// <summary>
        /// The household id is a varint while the career guid is fixed-size. Each must keep its own
        /// DataFormat to stay readable.
        /// </summary>
        private ulong? __pbn__stolen_from_household_id;
        private ulong? __pbn__stolen_from_career_guid;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
            global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1), global::System.ComponentModel.DefaultValue( "" )]
        public string stolen_from_text
        {
            get => __pbn__stolen_from_text ?? "";
            set
            {
                // Unlike numeric fields, assigning "" to an unset text counts as a change and gets
                // written.
                if ( string.Equals( __pbn__stolen_from_text, value, global::System.StringComparison.Ordinal ) )
                {
                    return;
                }

                __pbn__stolen_from_text = value;
                IsChanged = true;
                OnPropertyChanged( nameof( stolen_from_text ) );
            }
        }

        public bool ShouldSerializestolen_from_text() => __pbn__stolen_from_text != null;

        public void Resetstolen_from_text() => __pbn__stolen_from_text = null;

        [global::ProtoBuf.ProtoMember(2)]
        public ulong stolen_from_household_id
        {
            get => __pbn__stolen_from_household_id ?? default;
            set
            {
                // Household 0 on an unset field is a no-op, so it is not saved.
                if ( stolen_from_household_id == value )
                {
                    return;
                }

                __pbn__stolen_from_household_id = value;
                IsChanged = true;
                OnPropertyChanged( nameof( stolen_from_household_id ) );
            }
        }

        public bool ShouldSerializestolen_from_household_id() => __pbn__stolen_from_household_id != null;

        public void Resetstolen_from_household_id() => __pbn__stolen_from_household_id = null;

        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong stolen_from_career_guid
        {
            get => __pbn__stolen_from_career_guid ?? default;
            set
            {
                if ( stolen_from_career_guid == value )
                {
                    return;
                }

                __pbn__stolen_from_career_guid = value;
                IsChanged = true;
                OnPropertyChanged( nameof( stolen_from_career_guid ) );
            }
        }

        public bool ShouldSerializestolen_from_career_guid() => __pbn__stolen_from_career_guid != null;

        public void Resetstolen_from_career_guid() => __pbn__stolen_from_career_guid = null;

        public static class Extensions
        {
            public static PersistableStolenComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                if ( obj is null )
                {
                    return null;
                }

                // Extension field 21041. A null container returns null.
                return global::ProtoBuf.Extensible.GetValue< PersistableStolenComponent >( obj, 21041 );
            }

            /// <summary>
            /// Repeated Set calls append; scalar fields then take the last value read.
            /// </summary>
            public static void Setpersistable_data(
                PersistenceMaster.PersistableData obj,
                PersistableStolenComponent value
            ) => global::ProtoBuf.Extensible.AppendValue( obj, 21041, value );
        }
    }
}
