/*
 * Holds an object's rotation as a Quaternion under the tag "ROT ". Read and Write use the
 * wrapper's quaternion helpers, so their component order must match each other.
 */
using System.IO;
using System.Numerics;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class ObjectDataRotation : ObjectData
    {
        private Quaternion m_rot;
        public Quaternion Rotation
        {
            get => m_rot;
            set
            {
                // Quaternion inequality compares each component, so any NaN component makes every
                // assignment count as a change.
                if (m_rot != value)
                {
                    m_rot = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Rotation));
                }
            }
        }

        public override void Read(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            Rotation = wrapper.DeserializeQuaternion();
        }

        public override void Write(Stream stream)
        {
            new BinaryStreamWrapper(stream).SerializeQuaternion(Rotation);
        }

        public override string Tag => "ROT ";
    }
}
