/*
 * Holds one float scale factor as an entry tagged SCAL, read and written through the stream
 * wrapper.
 */
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class ObjectDataScale : ObjectData
    {
        private float m_scale;
        public float Scale
        {
            get => m_scale;
            set
            {
                // Float comparison means a NaN value never equals itself, so assigning NaN always
                // sets IsChanged and notifies.
                if (m_scale != value)
                {
                    m_scale = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Scale));
                }
            }
        }

        public override void Read(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            Scale = wrapper.ReadFloat();
        }

        public override void Write(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            wrapper.Write(Scale);
        }

        public override string Tag => "SCAL";
    }
}
