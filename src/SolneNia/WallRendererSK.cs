/*
 * Builds a SceneKit preview of a wall pattern. RenderWall collects one texture and one height per
 * usable wall entry. ShowWall then replaces the children of ModelGroup with a row of textured
 * boxes, and DrawWall and CreateMaterial build each box and its material. Render exposes
 * ModelGroup as the preview object.
 */
using SceneKit;

using System.Collections.Generic;
using System.Drawing;

using SolneNia.Data.IO.Core.Geometry;
using SolneNia.ViewModels.BuildBuy;
using System.Linq;
using System.Numerics;

namespace SolneNia
{
    public class WallRendererSK : IWallPreview
    {
        public SCNNode DrawWall(SCNVector3 offset, System.Drawing.SizeF size, SCNMaterial material)
        {
            // SCNBox is centred on its node, so raising Y by half the height puts the box's base
            // at the given offset. For example, a height of 2 moves the centre up by 1, and the
            // box spans 0 to 2.
            offset.Y += size.Height / 2;
            // Width and height come from size; the depth is fixed at 0.3.
            SCNBox box = new()
            {
                Width = size.Width,
                Height = size.Height,
                Length = 0.3f
            };
            for (int j = 0; j < 6; j++)
            {
                box.InsertMaterial(material, j); //apply material to all 6 faces
            }
            SCNNode node = new()
            {
                Geometry = box
            };
            node.LocalTranslate(offset);
            return node;
        }


        public WallRendererSK() : base()
        {
            ModelGroup = new();
        }

        public SCNNode ModelGroup { get; set; }
        public object Render => ModelGroup;

        public void RenderWall(WallSwatchContent swatch)
        {
            if (swatch == null) return;
            var types = new List<IBitmap>();
            var typeSizes = new List<double>();

            var textures = swatch.WallPattern;

            // Entries are taken from lowest to highest height, so the boxes run left to right in
            // that order. Entries without a material definition or without a loaded bitmap are
            // skipped, which keeps the two lists the same length.
            foreach (WallEntry entry in swatch.WallEntries.OrderBy(x => x.Height))
            {
                if (entry.MaterialDefinition != null)
                {
                    var vector = entry.MaterialDefinition.Material.Items.Where(x => x.Field == Data.IO.Material.ShaderField.DiffuseUVScale).Select(x => x.FloatValue).FirstOrDefault();
                    IBitmap texture = entry.Textures.Select(x => x?.Image?.Bitmap).Where(x => x != null).FirstOrDefault();
                    if (texture == null) continue;
                    types.Add(texture);
                    typeSizes.Add((double)entry.Height);
                }
            }

            // Render the wall
            ShowWall(types.ToArray(), typeSizes.ToArray(), 3);
        }

        public void ShowWall(IBitmap[] bitmap, double[] types, int tiles = 3)
        {
            // Copies the child list first, so removing nodes does not alter the collection being
            // walked.
            foreach (SCNNode node in ModelGroup.ChildNodes.ToArray())
            {
                node.RemoveFromParentNode();
            }

            // Centres the row around zero. With 2 heights and 3 tiles there are 6 boxes, the
            // offset is -3, and the boxes sit at x = -3 to 2. Integer division drops the half for
            // odd totals.
            int offset = -((types.Length * tiles) / 2);

            for (int j = 0; j < types.Length; j++)
            {
                var currentBitmap = bitmap[j];

                // One material per bitmap is shared by all of its tiles. bitmap and types are
                // indexed together, so they must have the same length.
                var material = CreateMaterial(currentBitmap);

                for (var i = 0; i < tiles; i++)
                { 
                    // Each height gets a run of consecutive unit-wide slots, one per tile. For j =
                    // 1, i = 0 and offset -3, the box lands at x = 0.
                    int left = (offset + ((j * tiles) + i));

                    var x = new SCNVector3(left, 0, 0);

                    ModelGroup.AddChildNode(DrawWall(x, new(1, (float)types[j]), material));
                }
            }
        }

        public SCNMaterial CreateMaterial(IBitmap texture)
        {
            var nsMaterial = SCNMaterial.Create();
            nsMaterial.Diffuse.Contents = texture.ToNSImage();

            return nsMaterial;
        }
    }
}
