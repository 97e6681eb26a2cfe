/*
 * Wraps an opaque byte array of relationship-graph data as a protobuf-net message, with the same
 * change-notifying setter pattern as the other persisted types.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class PersistableRelgraphService : ViewModelBase, IExtensible
    {
        #region IMPLICIT FIELDS
        private byte[] __pbn__relgraph_data;
        #endregion

        [ProtoMember(1)]
        public byte[] relgraph_data
        {
            get => __pbn__relgraph_data;
            set
            {
                // Reference comparison: an equal but distinct array still counts as a change.
                if (Equals(relgraph_data, value)) return;
                __pbn__relgraph_data = value;
                IsChanged = true;
                OnPropertyChanged(nameof(relgraph_data));
            }
        }

        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    #region Methods
        // relgraph_data
        public bool ShouldSerializerelgraph_data() => __pbn__relgraph_data != null;
        /// <summary>
        /// Clearing to null stops the field from being written; an empty array is non-null and
        /// still written.
        /// </summary>
        public void Resetrelgraph_data() => __pbn__relgraph_data = null;
        #endregion
    }
}
