/*
 * Lampshade light that extends the base light record with an At vector, three float parameters, a
 * shade color and three vectors V1, V2 and V3. Each setter stores only a value that differs from
 * the current one and then sets IsChanged and raises a property change notification. Read consumes
 * the base part of the stream first and then these eight fields. Write emits them in the same
 * order, so the layout is fixed only by the pairing of the two methods.
 */
using System.IO;
using System.Numerics;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using ObjectLightType = SolneNia.Data.IO.BuyProject.Objects.LightType;

namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class LampShadeLight : Light
    {
        private Vector3 v1;
        private Vector3 v2;
        private Vector3 v3;

        private Vector3 at;
        private float falloffAngle;
        private float shadeLightRigMultiplier;
        private float bottomAngle;
        /// <summary>
        /// Read and written with the stream wrapper's RgbSc color helpers, so its size in the
        /// stream is whatever that helper pair uses.
        /// </summary>
        private Color shadeColor;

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

        public float FalloffAngle
        {
            get => falloffAngle;
            set
            {
                if (falloffAngle == value) return;
                falloffAngle = value;

                IsChanged = true;
                OnPropertyChanged(nameof(FalloffAngle));
            }
        }

        public float ShadeLightRigMultiplier
        {
            get => shadeLightRigMultiplier;
            set
            {
                if (shadeLightRigMultiplier == value) return;
                shadeLightRigMultiplier = value;

                IsChanged = true;
                OnPropertyChanged(nameof(ShadeLightRigMultiplier));
            }
        }

        public float BottomAngle
        {
            get => bottomAngle;
            set
            {
                if (bottomAngle == value) return;
                bottomAngle = value;

                IsChanged = true;
                OnPropertyChanged(nameof(BottomAngle));
            }
        }

        public Color ShadeColor
        {
            get => shadeColor;
            set
            {
                // Compared with ==, so the Color type's equality decides whether a notification
                // fires.
                if (shadeColor == value) return;
                shadeColor = value;

                IsChanged = true;
                OnPropertyChanged(nameof(ShadeColor));
            }
        }

        public override int LightType => (int) ObjectLightType.Lampshade;

        public override void Read(Stream stream)
        {
            // Base fields occupy the start of the stream, so the base must be read before the lamp
            // fields.
            base.Read(stream);

            var s = new BinaryStreamWrapper(stream);
            // The three floats follow At in the order falloff angle, rig multiplier, bottom angle.
            // Swapping any two would still read without error but put each value in the wrong
            // property, since all three are plain floats of equal size.
            At = s.DeserializeVector3();
            FalloffAngle = s.ReadFloat();
            ShadeLightRigMultiplier = s.ReadFloat();
            BottomAngle = s.ReadFloat();
            // The color sits between the three floats and the three vectors. Moving it shifts
            // every later field.
            ShadeColor = s.DeserializeColorRgbSc();
            // Assigning through the setters marks the light changed for each read value that
            // differs from the current one, including all values read into a fresh object unless
            // they are zero.
            V1 = s.DeserializeVector3();
            V2 = s.DeserializeVector3();
            V3 = s.DeserializeVector3();
        }

        public override void Write(Stream stream)
        {
            base.Write(stream);

            var s = new BinaryStreamWrapper(stream);
            // Must stay in step with Read field for field: At, the three floats in the same order,
            // the color, then V1 to V3.
            s.SerializeVector3(At);
            s.Write(FalloffAngle);
            s.Write(ShadeLightRigMultiplier);
            s.Write(BottomAngle);
            s.SerializeColorRgbSc(ShadeColor);
            s.SerializeVector3(V1);
            s.SerializeVector3(V2);
            s.SerializeVector3(V3);
        }
    }
}
