/*
 * Turns mesh data into SceneKit nodes for a mannequin figure and its parts. SKUtil sets up a view
 * with a camera, lights and mouse camera control. It builds geometry from vertex positions,
 * normals, the first UV set and 32-bit triangle indices. SKMannequin owns the root render node and
 * three materials: UpdateMannequin composites the base textures into a 1024x2048 image, and Update
 * draws the overlay textures on a copy of that image. Each SKMannequinPart keeps its own node,
 * rebuilds it from the loaded model, and shows or hides itself by attaching that node to the
 * figure's render node or detaching it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AppKit;
using CoreGraphics;
using Foundation;
using SolneNia;
using SolneNia.Data;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.ViewModels.CAS;
using SceneKit;

namespace BRADATO
{
	public static class SKUtil
	{
        /// <summary>
        /// Background color for Init3D, given as 0–255 channel values scaled into the 0–1 range.
        /// </summary>
        public static NSColor StudioBlue = NSColor.FromRgba(100f/255, 149f/255, 237f/255, 1f);

        public static void Init3D(SCNView SceneView)
        {
            SceneView.BackgroundColor = StudioBlue;
            SceneView.Scene = new SCNScene();
            
            // The very small near plane keeps geometry close to the camera from being clipped. The
            // camera sits 1 unit up and 2 units back, looking along SceneKit's default -Z
            // direction.
            var camera = new SCNCamera() { ZNear = 0.0001 };
            var cameraNode = new SCNNode()
            {
                Camera = camera,
                Position = new SCNVector3(0, 1, 2)
            };
            SceneView.Scene.RootNode.AddChildNode(cameraNode);

            SCNLight ambientLightNode = SCNLight.Create();
            SCNNode lightAmbient = SCNNode.Create();
            ambientLightNode.LightType = SCNLightType.Ambient;
            ambientLightNode.Color = NSColor.White;
            lightAmbient.Light = ambientLightNode;

            SceneView.Scene.RootNode.AddChildNode(lightAmbient);

            var diffuse_color = NSColor.Black;

            // Be nice to see all parts
            SceneView.Scene.RootNode.AddChildNode(CreateDiffuseLightNode(diffuse_color, new SCNVector3(-100, 100, 100), SCNLightType.Omni));
            // The four omni lights sit 100 units out on different diagonals around the origin, two
            // above and two below, and all share the color above.
            SceneView.Scene.RootNode.AddChildNode(CreateDiffuseLightNode(diffuse_color, new SCNVector3(100, 100, -100), SCNLightType.Omni));
            SceneView.Scene.RootNode.AddChildNode(CreateDiffuseLightNode(diffuse_color, new SCNVector3(100, -100, 100), SCNLightType.Omni));
            SceneView.Scene.RootNode.AddChildNode(CreateDiffuseLightNode(diffuse_color, new SCNVector3(-100, -100, 100), SCNLightType.Omni));

            // Lets the user orbit and zoom the view with the mouse.
            SceneView.AllowsCameraControl = true;
        }

        public static SCNNode CreateDiffuseLightNode(NSColor color, SCNVector3 position, NSString lightType)
        {
            var diffuseLightNode = SCNLight.Create();
            SCNNode lightDiffuse = SCNNode.Create();
            diffuseLightNode.LightType = lightType;
            diffuseLightNode.Color = color;
            lightDiffuse.Light = diffuseLightNode;
            lightDiffuse.Position = position;
            return lightDiffuse;
        }

		public static SCNNode NodeFromMeshData(MeshData item, IEnumerable<SCNMaterial> material)
		{
			foreach (var mat in material)
			{
				// Changes the caller's materials in place: the diffuse image is also used as the
				// transparency mask, and AOne reads opacity from its alpha channel. Every node
				// sharing these materials sees the change.
				mat.TransparencyMode = SCNTransparencyMode.AOne;
				mat.Transparent.Contents = mat.Diffuse.Contents;
			}

			var sources = new List<SCNGeometrySource>();

			// Vertices
			var vertices = item.Verts.Where(x => x.Position != null).Select(x => new SCNVector3() { X = x.Position[0], Y = x.Position[1], Z = x.Position[2] }).ToArray();
			if (vertices.Any())
			{
				sources.Add(SCNGeometrySource.FromVertices(vertices));
			}

			// Normals
			var normals = item.Verts.Where(x => x.Normal != null).Select(x => new SCNVector3() { X = x.Normal[0], Y = x.Normal[1], Z = x.Normal[2] }).ToArray();
			if (normals.Any())
			{
				sources.Add(SCNGeometrySource.FromNormals(normals));
			}

			// UV sets
			var uv = item.Verts.Where(x => x.UV != null && x.UV.Any()).Select(x => new CGPoint() { X = x.UV[0][0], Y = x.UV[0][1] }).ToArray();
			if (uv.Any())
			{
				sources.Add(SCNGeometrySource.FromTextureCoordinates(uv));
			}

			// Indices
			var indices = item.Indices;
            // Each index is packed as 4 bytes in the platform byte order. For example, 6 indices
            // become 24 bytes.
            var data = new byte[indices.Length * 4];
            for (int i = 0; i < indices.Length; i++)
            {
                var bytes = BitConverter.GetBytes(indices[i]);
                Array.Copy(bytes, 0, data, i * 4, bytes.Length);
            }

            // The triangle count uses integer division, so 7 indices give 2 triangles; 4 is the
            // byte size of each index.
            var element = SCNGeometryElement.FromData(NSData.FromArray(data), SCNGeometryPrimitiveType.Triangles, (nint)(indices.Length / 3), (nint)4);
			
			var geo = SCNGeometry.Create(sources.ToArray(), new[] {element });
			geo.Materials = material.ToArray();
            
			return SCNNode.FromGeometry(geo);
		}

		/// <summary>
		/// Places one child node per renderable mesh under an empty parent, and all children share
		/// the given materials.
		/// </summary>
		public static SCNNode NodeFromIMesh(IMesh im, IEnumerable<SCNMaterial> material)
		{
			var mesh = new SCNNode();

			foreach (var item in im.RenderableMeshes)
			{
				var node = NodeFromMeshData(item, material);
				mesh.AddChildNode(node);
			}

			return mesh;
		}

		/// <summary>
		/// Like the overload above, but each mesh gets a new material whose diffuse image is its
		/// first non-null diffuse texture. A mesh with no such texture keeps a default material.
		/// </summary>
		public static SCNNode NodeFromIMesh(IMesh im)
		{
			var mesh = new SCNNode();
			
			foreach (var item in im.RenderableMeshes)
			{
				var mat = SCNMaterial.Create();

				var b = item.DiffuseTexture?.FirstOrDefault(x => x != null);

				//load and apply the diffuse texture
				if (b != null)
				{
					mat.Diffuse.Contents = b.ToNSImage();
				}

				var node = NodeFromMeshData(item, new[] { mat });
				mesh.AddChildNode(node);
			}

			return mesh;
		}
	}

	public class SKMannequinPart : MannequinPart
	{
		/// <summary>
		/// Model starts as an empty node and AccessoryTexture as a new material, so neither is null
		/// before the first update.
		/// </summary>
		public SKMannequinPart(Mannequin body, bool _isDefault = true) : base(body, _isDefault)
		{
			Model = new SCNNode();
			AccessoryTexture = SCNMaterial.Create();
		}
		public override void UpdateTexture()
		{
			// A new builder is made on each call from the part's current source, level of detail
			// and default flag.
			var builder = new SimBuilder(GlobalSource, LodLevel, IsDefault);

			Texture = builder.LoadCASTexture(CASPart);
			if (IsAccessory)
			{
				// Only accessories show their own texture; other parts draw with the figure's
				// overlay material.
				AccessoryTexture.Diffuse.Contents = Texture.ToNSImage();
			}
		}

		SCNNode _Model;
		public SCNNode Model
		{
			get => _Model;
			set
			{
				// Assigning the same node does nothing. Otherwise Visible is also reported as
				// changed, because it depends on which node is attached.
				if (Equals(_Model, value))
				{
					return;
				}
				_Model = value;
				IsChanged = true;
				OnPropertyChanged(nameof(Visible));
				OnPropertyChanged(nameof(Model));
			}
		}

		public SCNMaterial AccessoryTexture { get; }
		public SKMannequin BodyWPF => Body as SKMannequin;

		/// <summary>
		/// Updates the meshes.
		/// </summary>
		public override void UpdateMeshes()
		{
			// Removes only the old mesh children. Model itself stays in place, so a visible part
			// remains attached to the figure while it is rebuilt.
			if (Model.ChildNodes.Any())
			{
				foreach (var child in Model.ChildNodes)
				{
					child.RemoveFromParentNode();
				}
			}

			// Without a CAS part the model is left empty.
			if (CASPart == null) { return; }

			var builder = new SimBuilder(GlobalSource, LodLevel, IsDefault);

			var meshes = builder.LoadCASModel(CASPart).ToArray();
			// Non-accessory parts share the figure's overlay material, so one overlay update shows
			// on all of them.
			var mat = IsAccessory ? AccessoryTexture : BodyWPF.OverlayMaterial;

			// Lazy: the geometry nodes are built only as the loop below enumerates them.
			var node = meshes.Select(x => SKUtil.NodeFromMeshData(x, new SCNMaterial[] { mat }));

			if (node == null)
			{
				return;
			}

			foreach (SCNNode item in node.OfType<SCNNode>())
			{
				Model.AddChildNode(item);
			}
		}

		/// <summary>
		/// Gets a value indicating whether this Mannequin and its assorted overlaid pieces are
		/// visible on the render.
		/// </summary>
		public override bool Visible
		{
			get => BodyWPF.RenderModel.ChildNodes.Contains(Model);
			// A shown part's model is in the figure's render node.
			set
			{
				// Attaches or detaches the part's node itself, then lets the base class record the
				// flag.
				if (value)
					BodyWPF.RenderModel.AddChildNode(Model);
				else
					Model.RemoveFromParentNode();
				base.Visible = value;
			}
		}
	}

	public class SKMannequin : Mannequin
	{
		SCNMaterial _BaseMaterial;
		public SCNMaterial BaseMaterial
		{
			get => _BaseMaterial;
			set
			{
				if (Equals(_BaseMaterial, value))
				{
					return;
				}

				_BaseMaterial = value;
				IsChanged = true;
				OnPropertyChanged(nameof(BaseMaterial));
			}
		}

		SCNMaterial _OverlayMaterial;
		public SCNMaterial OverlayMaterial
		{
			get => _OverlayMaterial;
			set
			{
				if (Equals(_OverlayMaterial, value))
				{
					return;
				}

				_OverlayMaterial = value;
				IsChanged = true;
				OnPropertyChanged(nameof(OverlayMaterial));
			}
		}

		SCNMaterial _CompositeMaterial;
		public SCNMaterial CompositeMaterial
		{
			get => _CompositeMaterial;
			set
			{
				if (Equals(_CompositeMaterial, value))
				{
					return;
				}

				_CompositeMaterial = value;
				IsChanged = true;
				OnPropertyChanged(nameof(CompositeMaterial));
			}
		}

		/// <summary>
		/// Root node that parts attach to. Setting it also reports Render as changed, because
		/// Render returns this node.
		/// </summary>
		SCNNode _RenderModel;
		public SCNNode RenderModel
		{
			get => _RenderModel;
			set
			{
				if (Equals(_RenderModel, value))
				{
					return;
				}

				_RenderModel = value;
				IsChanged = true;
				OnPropertyChanged(nameof(Render));
				OnPropertyChanged(nameof(RenderModel));
			}
		}
		
		/// <summary>
		/// Creates the materials and the render node up front, so parts can use OverlayMaterial and
		/// RenderModel right after construction.
		/// </summary>
		public SKMannequin(IResourceProvider globalSource) : base(globalSource)
		{
			BaseMaterial = SCNMaterial.Create();
			OverlayMaterial = SCNMaterial.Create();
			CompositeMaterial = SCNMaterial.Create();
			RenderModel = new SCNNode();
		}

		public override object Render => RenderModel;

		/// <summary>
		/// Wraps a bitmap as the diffuse image of a new material.
		/// </summary>
		public SCNMaterial CreateDiffuse(IBitmap bmp)
		{
			var mat = SCNMaterial.Create();
			mat.Diffuse.Contents = bmp.ToNSImage();
			return mat;
		}

		NSImage base_texture;
		NSImage overlay_texture;

		/// <summary>
		/// Updates the mannequin.
		/// </summary>
		public override void UpdateMannequin()
		{
			base.UpdateMannequin();


			// Each call starts from a blank 1024x2048 canvas. Every base texture is stretched over
			// the whole canvas and drawn in order with SourceOver, so later textures cover earlier
			// ones wherever they are opaque.
			base_texture = new NSImage(new CGSize(1024, 2048));

			// The image stays the drawing target for the Draw calls until UnlockFocus.
			base_texture.LockFocus();

			foreach (var b in BaseTexture)
			{
				var x = b.ToNSImage();

				x.Draw(new CGRect(new CGPoint(), base_texture.Size),
					new CGRect(new CGPoint(), x.Size),
					NSCompositingOperation.SourceOver,
					1.0f);
			}
			base_texture.UnlockFocus();

			BaseMaterial.Diffuse.Contents = base_texture;
		}

		/// <summary>
		/// Updates the mannequin with the specified CAS part.
		/// </summary>
		/// <param name="casp">The casp.</param>
		public override void Update(CASPartResource casp)
		{
			base.Update(casp);

			// Starts from a copy of the last base composite, or from a blank canvas of the same
			// size if UpdateMannequin has not run. Overlays are therefore drawn over the base
			// instead of replacing it.
			overlay_texture = base_texture != null ? new NSImage(base_texture.CGImage, base_texture.Size) : new NSImage(new CGSize(1024, 2048));
			overlay_texture.LockFocus();
			foreach (var b in OverlayTexture)
			{
				var x = b.ToNSImage();

				x.Draw(new CGRect(new CGPoint(), overlay_texture.Size),
					new CGRect(new CGPoint(), x.Size),
					NSCompositingOperation.SourceOver,
					1.0f);
			}
			overlay_texture.UnlockFocus();

			OverlayMaterial.Diffuse.Contents = overlay_texture;
		}

		public override MannequinPart CreatePart(bool is_default = false)
		{
			// Parts created here are SceneKit parts bound to this figure.
			return new SKMannequinPart(this, is_default);
		}
	}
}
