/*
 * Disc area light that extends the base light record with an At vector, a Right vector, a radius
 * and three vectors V1, V2 and V3. Each property setter ignores a value equal to the current one;
 * otherwise it stores the value, sets IsChanged and raises a change notification for that
 * property. Read and Write let the base class handle its part of the stream first and then handle
 * these six values in one fixed order, so the two methods must be changed together.
 */
using System.IO;
using System.Numerics;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using ObjectLightType = SolneNia.Data.IO.BuyProject.Objects.LightType;

namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class DiscAreaLight : Light
    {
        private Vector3 v1;
        private Vector3 v2;
        private Vector3 v3;
        private Vector3 at;
        private Vector3 right;
        private float radius;

        public Vector3 V1
        {
            get => v1;
            set
            {
                if (v1 == value) return;
                v1 = value;

                IsChanged = true;
                OnPropertyChanged(nameof(V1));
            }
        }

        public Vector3 V2
        {
            get => v2;
            set
            {
                if (v2 == value) return;
                v2 = value;

                IsChanged = true;
                OnPropertyChanged(nameof(V2));
            }
        }

        public Vector3 V3
        {
            get => v3;
            set
            {
                if (v3 == value) return;
                v3 = value;

                IsChanged = true;
                OnPropertyChanged(nameof(V3));
            }
        }

        public Vector3 At
        {
            get => at;
            set
            {
                if (at == value) return;
                at = value;

                IsChanged = true;
                OnPropertyChanged(nameof(At));
            }
        }

        public Vector3 Right
        {
            get => right;
            set
            {
                if (right == value) return;
                right = value;

                IsChanged = true;
                OnPropertyChanged(nameof(Right));
            }
        }

        public float Radius
        {
            get => radius;
            set
            {
                // A float compared with ==, so assigning NaN always counts as a change, since NaN
                // never equals itself.
                if (radius == value) return;
                radius = value;

                IsChanged = true;
                OnPropertyChanged(nameof(Radius));
            }
        }

        public override void Read(Stream stream)
        {
            // The base record sits at the start of the stream, so it must be consumed before the
            // disc fields that follow it.
            base.Read(stream);

            var s = new BinaryStreamWrapper(stream);
            // Assigning through the properties sets IsChanged and notifies for every value that
            // differs from the one held, so reading any non-zero value into a fresh object marks
            // it changed.
            At = s.DeserializeVector3();
            Right = s.DeserializeVector3();
            Radius = s.ReadFloat();
            V1 = s.DeserializeVector3();
            V2 = s.DeserializeVector3();
            V3 = s.DeserializeVector3();
        }

        public override void Write(Stream stream)
        {
            base.Write(stream);

            var s = new BinaryStreamWrapper(stream);
            // Must mirror Read field for field: At, Right, Radius, then V1 to V3; any other order
            // gives bytes that Read assigns to the wrong properties.
            s.SerializeVector3(At);
            s.SerializeVector3(Right);
            s.Write(Radius);
            s.SerializeVector3(V1);
            s.SerializeVector3(V2);
            s.SerializeVector3(V3);
        }

        public override int LightType => (int) ObjectLightType.DiscArea;
    }
}
