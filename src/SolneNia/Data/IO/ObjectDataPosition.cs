/*
 * Holds an object's position as a Vector3 under the tag "POS ". Read and Write go through the
 * wrapper's Vector3 helpers, so both sides must agree on the component layout.
 */
using System.IO;
using System.Numerics;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class ObjectDataPosition : ObjectData
    {
        private Vector3 m_pos;
        public Vector3 Position
        {
            get => m_pos;
            set
            {
                // Vector3 inequality compares components with float rules, so a NaN component
                // always counts as a change.
                if (m_pos != value)
                {
                    m_pos = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Position));
                }
            }
        }

        public override void Read(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            Position = wrapper.DeserializeVector3();
        }

        public override void Write(Stream stream)
        {
            new BinaryStreamWrapper(stream).SerializeVector3(Position);
        }

        public override string Tag => "POS ";
    }
}
