/*
 * Provides the editor view model for one Create-a-Sim part swatch and its texture slots. CASSwatch
 * wraps a CASPartResource and decides which slots exist: Normal and Emission are dropped when the
 * root has no LODs. It also handles import, export and blank generation of textures. Each
 * CASSwatchTexture finds its image by key, either from the part resource or, for Normal and
 * Emission, from the material shader data of the root's geometry, and caches it lazily. Before an
 * edit, MakeLocal copies the image into the local package. SetImageKey then rewrites the matching
 * keys on every swatch and mesh material, and OnTextureImported refreshes the mannequin after
 * diffuse edits.
 */
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using Color = SolneNia.Data.IO.Core.Geometry.Color;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.Util;
using SolneNia.Logging;
using SolneNia.Shared;
using SolneNia.Util;
using SolneNia.ViewModels.CAS.Categorization;
using SolneNia.ViewModels.Generic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

namespace SolneNia.ViewModels.CAS
{
	public class CASSwatch : Sims4SwatchContent
	{
		public CASSwatch(IResourceProvider remoteSource, IDBPFPackage localPackage, CASStandalone parent, CASPartResource swatchResource)
			: base(remoteSource, localPackage, parent, swatchResource)
		{
			// A thumbnail key with a nonzero instance but no resource type is given the DST image
			// type, so later lookups by full key can match it.
			if(CASPart.VariantThumb.Instance > 0 && CASPart.VariantThumb.Type == 0)
				CASPart.VariantThumb.Type = DSTImageResource.Type;
		}

		public override IEnumerable<Tag> Tags
		{
			get
			{
				return CASPart.Tags;
			}
		}

		protected override bool RequireAlpha()
		{
			return true;
		}

		protected override void SwatchResourceOnPropertyChanged(object? sender, PropertyChangedEventArgs property_changed_event_args)
		{
			base.SwatchResourceOnPropertyChanged(sender, property_changed_event_args);
			// The body type decides which thumbnail kinds are allowed, so changing it rebuilds the
			// thumbnail list and notifies bindings that depend on how many kinds remain.
			if (property_changed_event_args.PropertyName == nameof(CASPart.BodyType))
			{
				InitSwatchThumbnailViewModels();
				OnPropertyChanged(nameof(HasMultipleSwatchThumbnailTypes));
			}
		}

		protected override bool CanUseSwatchThumbnailType(SwatchThumbnailViewModel stvm)
		{
			// Image thumbnails are refused for hair, facial hair, eyebrow and eye colour parts,
			// and accepted for every other body type; non-image thumbnail kinds defer to the base
			// rules.
			if (stvm is SwatchThumbailImageViewModel)
			{
				switch (CASPart.BodyType)
				{
					case BodyType.Hair:
					case BodyType.FacialHair:
					case BodyType.Eyebrows:
					case BodyType.EyeColor:
						return false;
				}

				return true;
			}
			else
				return base.CanUseSwatchThumbnailType(stvm);
		}

		/// <summary>
		/// This order becomes the order of each swatch's Textures list; InitTextures works on a
		/// copy, so removing entries there leaves this array intact.
		/// </summary>
		private static CASTextureType[] TextureTypes = { CASTextureType.Diffuse, CASTextureType.Shadow, CASTextureType.Specular, CASTextureType.Normal, CASTextureType.Emission, CASTextureType.ColorShiftMask};

		protected override void ExecuteImportTexture(object parameter)
		{
			var texture = (parameter as CASSwatchTexture) ?? (SelectedTexture as CASSwatchTexture);
			SelectedTexture!.MakeLocal(!CASRoot.IsOverride);
			// Failures in the base import are shown to the user in a dialog instead of propagating
			// out of the command.
			try
			{
				base.ExecuteImportTexture(texture);
			}
			catch (Exception ex)
			{
				Window.ShowException(ex);
			}
		}

		public override void OnTextureImported()
		{
			base.OnTextureImported();
			// Only a diffuse change is pushed to the mannequin preview; shadow, specular and the
			// other maps leave it as it is.
			if ((SelectedTexture as CASSwatchTexture)!.TextureType == CASTextureType.Diffuse)
				CASRoot.Mannequin.Update(CASPart);
		}

		protected override void ExecuteExportTexture()
		{
			var options = FilePickerOptions.TextureFilePicker();
			var filepath = Window.GetSaveFilepath(options);
			// Cancelling the save dialog returns before anything is written.
			if (!filepath.Result)
				return;

			var tex = (SelectedTexture as CASSwatchTexture)!;
			var img = tex.Image;
			var file = filepath.FileName;
			tex.Export(file);
			UserFileUtil.ShowFile(file);
		}

		/// <summary>
		/// Acts only on a Normal slot and copies it into the local package first, so the overwrite
		/// lands in the local copy. The new data uses the current normal image's width and height
		/// with 132 in every channel, passed through TC.ConvertData from "png" to "dds".
		/// </summary>
		public void GenerateBlankBump()
		{
			if (SelectedTexture is not CASSwatchTexture selected_texture)
				return;
			if (selected_texture.TextureType != CASTextureType.Normal)
				return;
			if (!selected_texture.IsLocal)
				selected_texture.MakeLocal(!CASRoot.IsOverride);
			var refBitmap = SelectedTexture!.Image.Bitmap;
			var blankTex = TC.CreateImage(refBitmap.Width, refBitmap.Height, true, new Color { A = 132, R = 132, G = 132, B = 132 }).SaveBytes();
			SelectedTexture!.Image.RawImageData = TC.ConvertData("png", "dds", blankTex, true);
			OnTextureImported();
		}

		public void GenerateBlankShadow()
		{
			if (SelectedTexture is not CASSwatchTexture selected_texture)
				return;
			if (selected_texture.TextureType != CASTextureType.Shadow)
				return;
			if (!selected_texture.IsLocal)
				selected_texture.MakeLocal(!CASRoot.IsOverride);
			// The size comes from the diffuse slot rather than the shadow image itself; the colour
			// is white with alpha 0.
			var refBitmap = DefaultTexture.Image.Bitmap;
			var texBitmap = SelectedTexture.Image;
			var blankTex = TC.CreateImage(refBitmap.Width, refBitmap.Height, true, new Color { A = 0, R = 255, G = 255, B = 255 }).SaveBytes();
			SelectedTexture!.Image.RawImageData = TC.ConvertData("png", "dds", blankTex, true);
			OnTextureImported();
		}

		/// <summary>
		/// Builds a specular map at half the diffuse size in each axis; for example, a 1024x2048
		/// diffuse gives 512x1024. The diffuse alpha mask, resized, becomes the mask data, and a
		/// reduced-colour copy of the diffuse becomes the colour data.
		/// </summary>
		public void GenerateBlankSpec()
		{
			if (SelectedTexture is not CASSwatchTexture selected_texture)
				return;
			if (selected_texture.TextureType != CASTextureType.Specular)
				return;
			if (!selected_texture.IsLocal)
				selected_texture.MakeLocal(!CASRoot.IsOverride);
			var refImage = DefaultTexture.Image;
			var texImage = SelectedTexture.Image;
			var refBitmap = refImage.Bitmap;
			var texWidth = refBitmap.Width / 2;
			var texHeight = refBitmap.Height / 2;
			var mask = refBitmap.ExtractAlphaMask().Resize(texWidth, texHeight);
			var ddsBitmap = refImage.Bitmap.ReduceColors().Resize(texWidth, texHeight);
			var blankTex = TC.ConvertData("png", "dds", ddsBitmap.SaveBytes(), true);
			texImage.RawImageData = blankTex;
			texImage.RawMaskData = mask.SaveBytes();
			OnTextureImported();
		}

		protected override void InitTextures()
		{
			var textypes = new List<CASTextureType>(TextureTypes);
			// Without LODs there is no geometry material to hold normal or emission keys, so those
			// slots are not offered.
			if (!CASRoot.Lods.Any())
			{
				textypes.Remove(CASTextureType.Normal);
				textypes.Remove(CASTextureType.Emission);
			}

			Textures = textypes
				.Select(x => new CASSwatchTexture(RemoteSource, LocalPackage, this, x))
				.OfType<Sims4SwatchTextureBase>()
				.ToList();
		}

		public override List<Sims4SwatchTextureBase> Textures
		{
			get
			{
				// The list stays null until first read and is then built once, which means every
				// later access returns the same texture objects.
				if (base.Textures == null)
					InitTextures();
				return base.Textures;
			}
		}

		/// <summary>
		/// InitTextures never removes the diffuse slot, so this lookup finds it whenever Textures
		/// was built there.
		/// </summary>
		public override Sims4SwatchTextureBase DefaultTexture =>
			Textures.OfType<CASSwatchTexture>().FirstOrDefault(x => x.TextureType == CASTextureType.Diffuse)!;

		public CASPartResource CASPart => (CASPartResource)SwatchResource;

		public CASStandalone CASRoot => (CASStandalone)Root;

		public CASCategorizationManagerViewModel Categorization => CASRoot.Categorization;

		/// <summary>
		/// Only slots mapped to the diffuse shader field are exported.
		/// </summary>
		public override IEnumerable<ISims4ShaderTexture> ExportTextures => Textures.OfType<ISims4ShaderTexture>().Where(x => x.ShaderField == ShaderField.DiffuseMap);

		public override bool CanExecuteBlankTexture(object context)
		{
			// Specular slots can always be blanked, in addition to whatever the base allows.
			return base.CanExecuteBlankTexture(context) || SelectedTexture!.ShaderField == ShaderField.SpecularMap;
		}

		public override void ExecuteBlankTexture(object context)
		{
			if (SelectedTexture is not CASSwatchTexture tex)
				return;

			// A specular slot is regenerated from the diffuse instead of cleared; every other type
			// is dereferenced, which empties its key.
			if (tex.TextureType == CASTextureType.Specular)
				GenerateBlankSpec();
			else
				tex.Dereference();
			OnTextureImported();
		}
	}

	public class CASSwatchTexture : Sims4SwatchTextureBase, ISims4ShaderTexture
	{
		/// <summary>
		/// The slot's texture type, fixed at construction; it selects the part key, the shader
		/// field and the image class used.
		/// </summary>
		private readonly CASTextureType field;
		/// <summary>
		/// Cached image: filled on first read of Image, replaced by MakeLocal and cleared by
		/// Dereference and Dispose.
		/// </summary>
		private Sims4Image? image;

		public CASSwatchTexture(IResourceProvider remoteSource, IDBPFPackage localPackage, CASSwatch parent, CASTextureType field)
			: base(remoteSource, localPackage, parent)
		{
			this.field = field;
		}

		public override void Import(string file)
		{
			// Importing first makes the slot local, so the data is written into the local
			// package's copy and not the shared one.
			if (!IsLocal)
				MakeLocal(!SwatchParent.CatalogRoot.IsOverride);

			if (Image is LRLEImageResource res)
			{
				// LRLE images are re-encoded as LRLE from data converted to the image's own
				// extension; colour shift masks stored as RLE2 take "L8" data. Everything else
				// uses the base import.
				res.Data = LRLEImageResource.ImportToLRLE(TC.ConvertData(file, res.Extension, true));
				return;
			}
			else if(TextureType == CASTextureType.ColorShiftMask)
			{
				if (Image is RLE2ImageResource res_ddm)
				{
					res_ddm.DDS = TC.ConvertData(file, "L8", true);
					return;
				}
			}

			base.Import(file);
		}

		public CASSwatch CASSwatch => (Parent as CASSwatch)!;

		public override ShaderField ShaderField
		{
			// ColorShiftMask has no shader field here and falls through to None.
			get => this.field switch
			{
				CASTextureType.Normal => ShaderField.NormalMap,
				CASTextureType.Emission => ShaderField.EmissionMap,
				CASTextureType.Shadow => ShaderField.ShadowTextureData,
				CASTextureType.Diffuse => ShaderField.DiffuseMap,
				CASTextureType.Specular => ShaderField.SpecularMap,
				_ => ShaderField.None,
			};
		}

		public bool IsMeshTexture => TextureType is CASTextureType.Emission or CASTextureType.Normal;

		/// <summary>
		/// The key is looked up again on every read rather than cached.
		/// </summary>
		public override IResourceKey? Key => FindImage(GlobalSource);

		protected IResourceHandle? FindImage(IResourceProvider p)
		{
			var part = (CASPartResource)CASSwatch.SwatchResource;
			switch (field)
			{
				case CASTextureType.Diffuse:
					// The diffuse key is tried first with the LRLE type and then with its own
					// stored type.
					return p.Find(part.DiffuseMap.OfType(LRLEImageResource.Type)) ?? p.Find(part.DiffuseMap);
				case CASTextureType.Shadow:
					return p.Find(part.ShadowMap);
				case CASTextureType.Specular:
					return p.Find(part.SpecularMap);
				case CASTextureType.ColorShiftMask:
					return p.Find(part.ColorShiftMask);
				case CASTextureType.Normal:
				case CASTextureType.Emission:
					// Normal and emission keys are read from the geometry materials rather than
					// from the part resource.
					return FindModelImage(p);
				default:
					return null;
			}
		}

		/// <summary>
		/// Parts without geometry are logged and skipped. Every matching material entry across all
		/// LODs is yielded, so the same field can appear many times.
		/// </summary>
		public IEnumerable<ShaderData> FindShadersForField() {
			foreach (var lod in CASSwatch.CASRoot.Lods)
			{
				foreach(var part in lod.Parts)
				{
					if (part.Geometry == null)
					{
						BRADATOLog.Instance.Log(LogLevel.Debug, "CAS geometry not found.");
						continue;
					}
					foreach(var res in part.Geometry.Material.Items)
						if(res.Field == ShaderField)
							yield return res;
				}
			}
		}

		public IResourceHandle? FindModelImage(IResourceProvider p)
		{
			// Duplicate keys are collapsed, and the first key that resolves in p wins, following
			// LOD and part order.
			return FindShadersForField().Select(x => x.Texture?.Key).Distinct().Select(p.Find).FirstOrDefault(x => x != null);
		}

		protected Sims4Image? GetImage(IResourceProvider p)
		{
			IResourceHandle? imagehandle = FindImage(p);
			switch (field)
			{
				case CASTextureType.Diffuse:
				case CASTextureType.Shadow:
				case CASTextureType.ColorShiftMask:
					// A missing diffuse, shadow or mask yields a new empty RLE2 image; otherwise
					// the resource type picks which image class to load.
					if (imagehandle == null)
						return new RLE2ImageResource();
					if (imagehandle.Type == LRLEImageResource.Type)
						return imagehandle.Data<LRLEImageResource>();
					else if (imagehandle.Type == DSTImageResource.Type)
						return imagehandle.Data<DSTImageResource>();
					return imagehandle.Data<RLE2ImageResource>();

				case CASTextureType.Normal:
				case CASTextureType.Emission:
					return imagehandle?.Data<DSTImageResource>() ?? new DSTImageResource();

				case CASTextureType.Specular:
					// A missing specular map is created fresh instead of being left null.
					if (imagehandle == null)
						return CreateRLESImage();
					if (imagehandle.Type == DSTImageResource.Type)
						return imagehandle.Data<DSTImageResource>();
					return imagehandle.Data<RLESImageResource>();

				default:
					return null;
			}
		}

		/// <summary>
		/// Builds a 512x1024 specular image whose colour data has been converted from "png" to
		/// "dds", with a separate mask of the same size.
		/// </summary>
		private RLESImageResource CreateRLESImage()
		{
			var color = TC.CreateImage(512, 1024, true);
			var mask = TC.CreateImage(512, 1024, false);
			return new RLESImageResource
			{
				DDS = TC.ConvertData("png", "dds", color.SaveBytes(), true),
				RawMaskData = mask.SaveBytes(),
			};
		}

		public override bool IsReadonly => false;

		public override Sims4Image? Image
		{
			get
			{
				if (image == null)
				{
					image = GetImage(GlobalSource);
				}

				return image;
			}
		}

		public CASTextureType TextureType => this.field;

		public override string Name => TextureType.ToString();

		/// <summary>
		/// A slot counts as local only if its image resolves in the local source; each read
		/// performs that lookup.
		/// </summary>
		public override bool IsLocal => FindImage(LocalSource) != null;

		public override void Dereference()
		{
			var img = Image;
			var key = new ResourceKey(Image!.Key);
			// An instance of 0 means nothing is linked, so there is nothing to remove.
			if (img == null || img.Key.Instance == 0)
				return;
			LocalPackage.Remove(img);
			image?.Dispose();
			image = null;
			var blank = new ResourceKey();
			// Passing an empty key makes SetImageKey drop mesh material entries and clear every
			// swatch key that still points at the old instance.
			SetImageKey(blank, key);
		}

		public override void MakeLocal(bool renumber)
		{
			var oldKey = new ResourceKey(Image!.Key);
			// An already local slot rewrites its current key onto itself, which re-links sibling
			// swatches and materials without copying anything.
			if (IsLocal)
			{
				IResourceKey? keyProp = new ResourceKey(Image.Key);
				SetImageKey(keyProp, oldKey);
				return;
			}

			var ts = CloneEngine.GetTimestamp(DateTime.Now);
			var img = Image.Clone();
			if (renumber)
			{
				img.Key.Group = CloneEngine.GroupHighBit;
				// Renumbering sets the group to CloneEngine.GroupHighBit and hashes the timestamp,
				// old instance and package file name into a new 64-bit instance, so each clone
				// time and package gets its own key.
				img.Key.Instance = FNV.Hash64(ts + img.Key.Instance + LocalPackage.Filename);
			}
			else
				UnCache(img.Key);

			// The copy is stored Zlib-compressed and becomes the cached image before keys are
			// redirected to it.
			LocalPackage.Add(img, DBPFCompressionType.Zlib);
			image = img;
			IResourceKey? key = img.Key;
			SetImageKey(key, oldKey);
		}

		private void SetImageKey(IResourceKey k, IResourceKey oldKey)
		{
			if (IsMeshTexture)
			{
				// For mesh textures the root is first asked to include the mesh, and then each
				// geometry's material gets, creates or loses its entry for this field.
				CASSwatch.CASRoot.IncludeMesh();
				foreach (var part in CASSwatch.CASRoot.Lods.SelectMany(x => x.Parts).Select(x => x.Geometry)) {
					if (part == null)
					{
						BRADATOLog.Instance.Log(LogLevel.Debug, "Geometry resource not found.");
						continue;
					}
					var res = part.Material.Items.FirstOrDefault(x => x.Field == ShaderField);

					if (res == null)
					{
						// No entry is created when the key is empty, since it would only be
						// removed again straight away.
						if (k.Instance == 0)
							continue;
						res = new ShaderData
						{
							Field = ShaderField,
							Texture = new ExternalResource(),
							Typecode = ShaderFieldDataType.Texture,
						};
						part.Material.Items.Add(res);
					}

					if (k.Instance > 0)
					{
						res.Texture!.Key.Set(k);
					}
					else
						part.Material.Items.Remove(res);
				}
			}
			foreach(var casswatch in CASSwatch.CASRoot.Swatches.OfType<CASSwatch>())
			{
				IResourceKey prop;
				switch (TextureType)
				{
					case CASTextureType.Diffuse:
						prop = casswatch.CASPart.DiffuseMap;
						break;
					case CASTextureType.Shadow:
						prop = casswatch.CASPart.ShadowMap;
						break;
					case CASTextureType.Specular:
						prop = casswatch.CASPart.SpecularMap;
						break;
					case CASTextureType.Normal:
						prop = casswatch.CASPart.NormalMap;
						break;
					case CASTextureType.Emission:
						prop = casswatch.CASPart.EmissionMap;
						break;
					case CASTextureType.ColorShiftMask:
						prop = casswatch.CASPart.ColorShiftMask;
						break;
					default:
						throw new InvalidOperationException("Unknown CAS texture type");
				}
				// Rewrites every swatch whose key for this texture type still points at the old
				// instance, so variants sharing a texture stay linked after a renumber or
				// dereference. An old instance of 0 means no prior link, so this swatch takes the
				// new key along with any swatch whose slot is also empty.
				if (prop.Instance.Equals(oldKey.Instance) || (oldKey.Instance == 0 && casswatch == CASSwatch))
				{
					prop.Set(k.OfType(prop.Type));
				}
				// A slot left with no type takes the type of the new key.
				if (prop.Type == 0)
					prop.Type = k.Type;
			}
		}

		public override void Dispose()
		{
			base.Dispose();
			image = null;
		}

		/// <summary>
		/// Picks a default size by slot type: specular and emission 512x1024, normal 1024x1024, and
		/// all others 1024x2048. The result is non-opaque whenever the current image has a mask.
		/// </summary>
		public override byte[] DefaultTextureForType()
		{
			var type = TextureType;
			var hasAlpha = Image!.HasMask;
			int height, width;
			bool opaque = true;
			if (hasAlpha)
				opaque = false;
			switch (type)
			{
				case CASTextureType.Specular:
				case CASTextureType.Emission:
					height = 1024;
					width = 512;
					break;

				case CASTextureType.Normal:
					height = 1024;
					width = 1024;
					break;

				default:
					height = 2048;
					width = 1024;
					break;
			}

			return TC.CreateImage(width, height, opaque).SaveBytes();
		}
	}
}
