/*
 * Holds a ResourceKey for the object's model under the tag MODL and reads and writes it through
 * ReadITG and WriteITG on the stream wrapper.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class ObjectDataModel : ObjectData
    {
        private ResourceKey m_model = new ResourceKey();
        public ResourceKey Model
        {
            get => m_model;
            set
            {
                // Static object.Equals treats two nulls or two equal keys as unchanged, so a null
                // value does not throw here.
                if (!Equals(m_model, value))
                {
                    m_model = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Model));
                }
            }
        }

        public override void Read(Stream stream)
        {
            // Passes the existing key to ReadITG rather than assigning Model, so Read never runs
            // the setter and never sets IsChanged itself.
            new BinaryStreamWrapper(stream).ReadITG(Model);
        }

        public override void Write(Stream stream)
        {
            new BinaryStreamWrapper(stream).WriteITG(Model);
        }

        public override string Tag => "MODL";
    }
}
