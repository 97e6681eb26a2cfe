/*
 * Builds and updates a SceneKit node that shows a slot on an object's rig bone. UpdatePreview
 * hides the node unless rigs are being edited. Otherwise it places the node at the bone's absolute
 * translation with the bone's rotation and swaps in a shape and color chosen by slot kind: a
 * cylinder for container slots, an orange pyramid for effect slots and a purple pyramid for
 * anything else. The Preview node is created on first access and holds the shape node plus a small
 * marker sphere at its origin.
 */
using System;
using SceneKit;
using AppKit;
using System.Numerics;
using SolneNia.Shared.ViewModels.Objects;

namespace SolneNia.ViewModels
{
	class SKSlotPreviewRenderer : ISlotRenderer, IDisposable
	{
		/// <summary>
		/// Indexed by container size, so only sizes 0 to 3 have a color, and a larger value throws
		/// at indexing.
		/// </summary>
		static readonly NSColor[] ContainerColors = new[]
		{
			NSColor.Cyan,
			NSColor.Green,
			NSColor.Blue,
			NSColor.Red,
		};

		protected const float kSlotBaseSize = 0.05f;

		SCNNode _preview;
		SCNNode _geo = new SCNNode();

		public void UpdatePreview(ObjectBoneViewModel bone)
		{
			//visibility cond
			if (!bone.Rig.Parent.IsEditingRigs)
			{
				Preview.Hidden = true;
				return;
			}
			else Preview.Hidden = false;

			float basesz = 0;
			Matrix4x4 mat = bone.Bone.AbsoluteTransform;
			SCNVector3 pos = new SCNVector3(mat.Translation.X, mat.Translation.Y, mat.Translation.Z);

			NSColor color = NSColor.White;
			SCNGeometry geo = null;
			var mat0 = SCNMaterial.Create();
			float f = 0;


			if (bone.Slot != null && bone.Slot.Slot is SolneNia.Data.IO.BuyBuild.Slots.ContainerSlot cs)
			{
				if (cs != null)
				{
					color = ContainerColors[(int)cs.ContainerSize];
					switch ((SolneNia.Data.IO.BuyBuild.Slots.BuyBuildSlotSize)cs.ContainerSize)
					{
						// Sizes not listed here leave the radius at zero.
						case SolneNia.Data.IO.BuyBuild.Slots.BuyBuildSlotSize.Medium: basesz = kSlotBaseSize; break;
						case SolneNia.Data.IO.BuyBuild.Slots.BuyBuildSlotSize.Small: basesz = kSlotBaseSize; break;
						case SolneNia.Data.IO.BuyBuild.Slots.BuyBuildSlotSize.SmallTube: basesz = 0.1f; break;
						case SolneNia.Data.IO.BuyBuild.Slots.BuyBuildSlotSize.Tall: basesz = 0.15f; break;
					}
					var cyl = new SCNCylinder();
					cyl.Radius = (float)basesz;
					cyl.Height = 0.2f;
					// SceneKit centers a cylinder on its node, so lifting it by half the height
					// puts its base at the bone.
					f = (float)cyl.Height / 2;
					geo = cyl;
				}
			}
			else if (bone.Slot != null && bone.Slot.Slot is SolneNia.Data.IO.BuyBuild.Slots.EffectSlot es)
			{
				basesz = 0.040000003f;
				geo = SCNPyramid.Create(basesz, basesz, basesz);
				color = NSColor.Orange;
				f = (float)basesz / 2;
			}
			else
			{
				basesz = 0.040000003f;
				geo = SCNPyramid.Create(basesz, basesz, basesz);
				color = NSColor.Purple;
				f = (float)basesz / 2;
			}

			// Selected bones draw opaque, and the rest at 25% alpha.
			color = color.ColorWithAlphaComponent(bone.IsSelected ? 1 : 0.25f);
			mat0.Diffuse.ContentColor = color;

			geo.InsertMaterial(mat0, 0);
			geo.InsertMaterial(mat0, 1);
			geo.InsertMaterial(mat0, 1);

			Preview.Position = pos + new SCNVector3(0, 0, 0);
			_geo.Position = new SCNVector3(0, f, 0);
			// X is negated when the bone's quaternion is turned into the node orientation.
			Preview.Orientation = new SCNQuaternion
				( -bone.QuaternionX
				, bone.QuaternionY
				, bone.QuaternionZ
				, bone.QuaternionW
				);
			_geo.Geometry = geo;
		}

		public SCNNode Preview
		{
			get
			{
				if (_preview == null)
				{
					_preview = new SCNNode();
					_preview.Add(_geo);
					_preview.Add(new SCNNode { Geometry = SCNSphere.Create(0.005f) });
				}
				return _preview;
			}
		}

		object ISlotRenderer.Render => Preview;
		/// <summary>
		/// Only drops the cached node, so the next Preview access builds a new one around the same
		/// shape node.
		/// </summary>
		public void Dispose()
		{
			_preview = null;
		}
	}
}
