/*
 * Holds a script name as raw ASCII bytes under the tag SCRP, with no length prefix or terminator.
 * The entry's size alone sets the name's length, so Read depends on getting a stream that holds
 * only this payload.
 */
using System.IO;
using SolneNia.Data.IO.Util;
using System.Text;

namespace SolneNia.Data.IO
{
    public class ObjectDataScript : ObjectData
    {
        private string m_scriptName;
        public string ScriptName
        {
            get => m_scriptName;
            set
            {
                if (m_scriptName != value)
                {
                    m_scriptName = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(ScriptName));
                }
            }
        }

        public override void Read(Stream stream)
        {
            // Sized from stream.Length, so a fresh per-entry MemoryStream yields exactly the name,
            // for example a 10-byte payload gives a 10-character string.
            var result = new byte[stream.Length];
            stream.Read(result, 0, result.Length);
            ScriptName = Encoding.ASCII.GetString(result);
        }

        public override void Write(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            // Characters outside ASCII are written as '?', and ScriptName must not be null or
            // GetBytes throws.
            wrapper.Write(Encoding.ASCII.GetBytes(ScriptName));
        }

        public override string Tag => "SCRP";
    }
}
