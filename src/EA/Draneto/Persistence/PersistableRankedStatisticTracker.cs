#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{

    /// <summary>
    /// Holds ranked statistics as a plain list of RankedStatistic.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class PersistableRankedStatisticTracker : global::SolneNia.ViewModels.ViewModelBase,
        global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
            global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// List contents change without touching IsChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public global::System.Collections.Generic.List< RankedStatistic > ranked_statistics { get; } =
            new global::System.Collections.Generic.List< RankedStatistic >();

        public static class Extensions
        {
            public static PersistableRankedStatisticTracker Getpersistable_data(
                PersistenceMaster.PersistableData obj
            )
            {
                if ( obj is null )
                {
                    return null;
                }

                // Extension field 21042. A null container returns null.
                return global::ProtoBuf.Extensible.GetValue< PersistableRankedStatisticTracker >( obj, 21042 );
            }

            /// <summary>
            /// Appending twice concatenates the ranked_statistics lists when read back.
            /// </summary>
            public static void Setpersistable_data(
                PersistenceMaster.PersistableData obj,
                PersistableRankedStatisticTracker value
            ) => global::ProtoBuf.Extensible.AppendValue( obj, 21042, value );
        }
    }
}
