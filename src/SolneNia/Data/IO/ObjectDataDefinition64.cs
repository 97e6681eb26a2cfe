/*
 * Stores an object definition reference as an unsigned 64-bit value tagged DGUD and exposes a
 * display name looked up from it. ToString returns that name, and ObjectManagerObjectData uses it
 * to label whole objects.
 */
using System.IO;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class ObjectDataDefinition64 : ObjectData
    {
        private ulong m_defGuid;
        public ulong ObjectDefinitionGUID64
        {
            get => m_defGuid;
            set
            {
                // Both DefinitionName and the value are announced because the name is computed
                // from the value and would otherwise appear stale to bound views.
                if (m_defGuid != value)
                {
                    m_defGuid = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(DefinitionName));
                    OnPropertyChanged(nameof(ObjectDefinitionGUID64));
                }
            }
        }

        /// <summary>
        /// Resolved on each access through the 64-bit overload of LookupName; no result is stored.
        /// </summary>
        public string DefinitionName => ObjectContentMetadata.LookupName(ObjectDefinitionGUID64);

        public override void Read(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            ObjectDefinitionGUID64 = wrapper.ReadUInt64();
        }

        public override void Write(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            wrapper.Write(ObjectDefinitionGUID64);
        }

        public override string ToString()
        {
            return DefinitionName;
        }

        public override string Tag => "DGUD";
    }
}
