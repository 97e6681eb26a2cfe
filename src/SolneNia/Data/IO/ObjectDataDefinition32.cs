/*
 * Stores an object definition reference as an unsigned 32-bit value tagged DEFG and exposes a
 * display name looked up from it. ToString returns that name, so entry lists show the definition
 * rather than the type.
 */
using System.IO;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class ObjectDataDefinition32 : ObjectData
    {
        private uint m_defGuid;
        public uint ObjectDefinitionGUID32
        {
            get => m_defGuid;
            set
            {
                // DefinitionName is derived from this value, so its change is announced too;
                // listeners bound to the name would otherwise keep the old text.
                if (m_defGuid != value)
                {
                    m_defGuid = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(DefinitionName));
                    OnPropertyChanged(nameof(ObjectDefinitionGUID32));
                }
            }
        }

        /// <summary>
        /// Looked up again on every access; nothing is cached, so it tracks the current value.
        /// </summary>
        public string DefinitionName => ObjectContentMetadata.LookupName(ObjectDefinitionGUID32);

        public override void Read(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            ObjectDefinitionGUID32 = wrapper.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            wrapper.Write(ObjectDefinitionGUID32);
        }

        public override string ToString()
        {
            return DefinitionName;
        }

        public override string Tag => "DEFG";
    }
}
