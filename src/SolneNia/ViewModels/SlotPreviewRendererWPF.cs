/*
 * Builds one 3D marker mesh for a rig bone, shown in a WPF viewport through HelixToolkit.
 * UpdatePreview maps the bone's absolute transform into viewport axes. It picks shape, size and
 * color from the slot attached to the bone, then replaces the geometry and materials of the single
 * model that Render exposes. When rig editing is off, the geometry is cleared instead.
 */
using System;
using System.Numerics;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using SolneNia.Converters;
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.Shared.ViewModels.Objects;
using HelixToolkit.Wpf;

namespace SolneNia.ViewModels
{
    class SlotPreviewRendererWPF : ISlotRenderer, IDisposable
    {
        /// <summary>
        /// These are the base cylinder radius and the number of segments around each cylinder.
        /// </summary>
        protected const double kSlotBaseSize = 0.125;
        protected const int kSlotSlats = 20;
        private GeometryModel3D _preview;
        /// <summary>
        /// Indexed directly by container size, 0 to 3.
        /// </summary>
        private static Color[] ContainerColors = new Color[] { Colors.Cyan, Colors.GreenYellow, Colors.Blue, Colors.Red };

        public void UpdatePreview(ObjectBoneViewModel bone)
        {
            if (bone.Rig.Parent.IsEditingRigs == false)
            {
                Preview.Geometry = null;
                return;
            }

            MeshBuilder mb = new MeshBuilder();
            double size = 0;

            var tx = bone.Bone.AbsoluteTransform;
            Vector3D pos = new Vector3D(tx.OffsetX(), tx.OffsetY(), tx.OffsetZ());
            // Y and Z are swapped and the new Y is negated, so an offset of (1, 2, 3) becomes (1,
            // -3, 2).
            var start = new Point3D(pos.X, -pos.Z, pos.Y);
            var end = new Point3D(start.X + (0.2 * tx.M21), start.Y - (0.2 * tx.M23), start.Z + (0.2 * tx.M22));
            // The bone direction in viewport axes, used as the pyramid's up vector.
            Vector3D axis = new Vector3D(tx.M21, -tx.M23, tx.M22);
            Color color = Colors.White;

            if (bone.Slot != null && bone.Slot.Slot is ContainerSlot)
            {
                // If start and end coincide the cylinder would have no length, so the end is
                // lifted 0.2 along Z.
                if (start == end) end.Z = end.Z + 0.2;
                var container = bone.Slot.Slot as ContainerSlot;
                if (container != null) color = ContainerColors[container.ContainerSize];
                // The radius grows with container size: sizes 0 and 1 use 0.125, size 2 uses 0.25
                // and size 3 uses 0.375.
                switch (container.ContainerSize)
                {
                    case 0:
                        size = kSlotBaseSize;
                        mb.AddCylinder(start, end, size, kSlotSlats);
                        break;
                    case 1:
                        size = kSlotBaseSize;
                        mb.AddCylinder(start, end, size, kSlotSlats);
                        break;
                    case 2:
                        size = 0.25;
                        mb.AddCylinder(start, end, size, kSlotSlats);
                        break;
                    case 3:
                        size = 0.375;
                        mb.AddCylinder(start, end, size, kSlotSlats);
                        break;
                }
            }
            else
            {
                // Effect slots and bones without a container slot get the same 0.05 pyramid along
                // the bone axis; only the color, orange or fuchsia, tells them apart.
                if (bone.Slot != null && bone.Slot.Slot is EffectSlot)
                {
                    size = 0.05;
                    mb.AddPyramid(start, new Vector3D(1, 0, 0), axis, size, size);
                    color = Colors.Orange;
                }
                else
                {
                    size = 0.05;
                    mb.AddPyramid(start, new Vector3D(1, 0, 0), axis, size, size);
                    color = Colors.Fuchsia;
                }
            }
            // Only a selected bone is fully opaque; all others draw at 10 percent alpha.
            color.ScA = (bone.IsSelected) ? 1f : 0.1f;
            var mesh = mb.ToMesh();
            Preview.Geometry = mesh;
            Preview.Material = new DiffuseMaterial(new SolidColorBrush(color));
            // Sharing the material with the back faces keeps the marker visible from behind.
            Preview.BackMaterial = Preview.Material;
        }

        public GeometryModel3D Preview
        {
            get {
                // The model is created on first use and then reused, so the viewport keeps one
                // object and sees each update in place.
                if (_preview == null) _preview = new GeometryModel3D();
                return _preview;
            }
        }

        object ISlotRenderer.Render => this.Preview;

        /// <summary>
        /// Dispose only drops the reference, so a later Preview or Render call creates a fresh,
        /// empty model.
        /// </summary>
        public void Dispose()
        {
            _preview = null;
        }
    }

}
