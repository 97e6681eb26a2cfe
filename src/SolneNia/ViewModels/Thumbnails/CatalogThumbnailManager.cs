/*
 * Loads, displays, replaces, imports and exports the catalog thumbnail of the current swatch
 * resource. Reading tries the local package first. It then tries the thumbnail cache package and
 * then the global source, always at the largest size key. Writing either overwrites a DST image
 * named by the swatch's ThumbnailInstance or stores one resized thumbnail per size key. It then
 * drops matching cache entries. Subclasses change type, group, instance, sizes and aspect through
 * the virtual Determine members, ThumbnailSizes and SizeFromSize.
 */
using SolneNia.Core;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Logging;
using SolneNia.Resources;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.Thumbnails;

public class CatalogThumbnailManager(ISims4CustomContent parent, IThumbnailCache cache) : Sims4CustomContent(parent)
{
	public CatalogThumbnailManager(ISims4CustomContent parent) : this(parent, new DefaultThumbnailCache())
	{
	}

	public IThumbnailCache Cache { get; } = cache;

	public CatalogSims4CustomContent CatalogRoot => Root as CatalogSims4CustomContent;

	/// <summary>
	/// Clearing the field makes the next CatalogThumbnail read go back to the package and cache.
	/// </summary>
	public void Refresh()
	{
		thumbnail = null;
		OnPropertyChanged("CatalogThumbnail");
		OnPropertyChanged("CanEdit");
		OnPropertyChanged("PackIcon");
	}

	public virtual uint DetermineResourceType() => BuyBuildThumbnailResource.Type;

	public virtual uint DetermineGroupNumber(uint group) => group;

	public virtual ulong DetermineInstanceNumber() => SwatchResource.Key.Instance;

	/// <summary>
	/// Maps group number to pixel size. The largest key, 3 here, is the one read and displayed, at
	/// 128 pixels.
	/// </summary>
	public virtual IDictionary<uint, int> ThumbnailSizes => new Dictionary<uint, int>
	{
		[3] = 128, [2] = 78, [1] = 64, [0] = 32
	};

	public virtual CatalogThumbnail RetrieveFromCache()
	{
		try
		{
			if (Cache == null)
				return null;
			// With the default sizes this is group 3, so only the 128-pixel thumbnail is searched
			// for.
			var grp = ThumbnailSizes.Keys.Max();
			var group = DetermineGroupNumber(grp);
			var instance = DetermineInstanceNumber();
			var type = DetermineResourceType();
			var thumb = Cache.FindKey(new ResourceKey(type, group, instance));
			if (thumb != null)
				return thumb;
			// Falls back to the first matching resource found in the global source.
			if ((thumb = GlobalSource.FindAll(DetermineResourceType(), group, instance)
				    .Select(x => x.Data<CatalogThumbnail>()).FirstOrDefault()) != null)
				return thumb;
		}
		catch (PackageLoadException)
		{
			// A package that fails to load is treated as no thumbnail without logging; other
			// exceptions are logged, then null is returned.
			return null;
		}
		catch (Exception ex)
		{
			BRADATOLog.Instance.Log(ex);
		}

		return null;
	}

	public IBitmap PackIcon
	{
		get
		{
			// Shown only for a non-zero pack ID whose hide flag is off.
			if (SwatchResource is IPackID packid && packid.PackID != 0 && !packid.PackFlags.HidePackIcon)
				return PackIconCache.GetIcon((short)packid.PackID);
			return null;
		}
	}

	private IBitmap thumbnail;

	protected virtual void RemoveFromCache()
	{
		try
		{
			// Each size is stored under its own group, so one cache removal is made per size key.
			// Errors are logged rather than thrown.
			foreach (var size in ThumbnailSizes)
			{
				var group0 = size.Key;
				var group = DetermineGroupNumber(group0);
				Cache.RemoveFromCache(DetermineResourceType(), DetermineGroupNumber(group), DetermineInstanceNumber());
			}
		}
		catch (Exception ex)
		{
			BRADATOLog.Instance.Log(ex);
		}
	}

	public Sims4Image LocalThumbnailResource
	{
		get
		{
			// A non-zero ThumbnailInstance means the swatch uses its own DST image; null is
			// returned if that image is not in the local package.
			if (swatch_resource.ThumbnailInstance != 0)
				return LocalSource
					.Find(DSTImageResource.Type, swatch_resource.ThumbnailInstance)
					?.Data<DSTImageResource>();
			CatalogThumbnail res = null;
			var grp = ThumbnailSizes.Keys.Max();
			var d = LocalSource.Find(DetermineResourceType(), DetermineGroupNumber(grp), DetermineInstanceNumber());
			if (d != null)
				res = d.Data<CatalogThumbnail>();
			return res;
		}
	}

	public IBitmap CatalogThumbnail
	{
		get
		{
			// The bitmap is cached after the first successful load; local resources take
			// precedence over the cache.
			if (thumbnail == null)
			{
				var res = LocalThumbnailResource ?? RetrieveFromCache();
				if (res != null)
					thumbnail = res.Bitmap;
			}

			return thumbnail;
		}
		set
		{
			// In DST mode a null value deletes the image and zeroes ThumbnailInstance. The removal
			// must come first, because once the instance is zero LocalThumbnailResource looks up a
			// catalog thumbnail instead.
			if (SwatchResource.ThumbnailInstance != 0)
			{
				thumbnail = value;
				if (value == null)
				{
					LocalPackage.Remove(LocalThumbnailResource);
					SwatchResource.ThumbnailInstance = 0;
				}
				else
				{
					// Converts the image's PNG bytes to DDS and overwrites the existing DST
					// resource in place.
					var d = TC.ConvertData("png", "dds", value.SaveBytes());
					LocalThumbnailResource.RawImageData = d;
				}
			}
			else
			{
				var grp = ThumbnailSizes.Keys.Max();
				// Writes one resource per size. With the defaults that means four images of 128,
				// 78, 64 and 32 pixels. Only the largest bitmap is kept for display; the others
				// are disposed once compressed.
				foreach (var size in ThumbnailSizes.Keys)
				{
					var key = new ResourceKey(DetermineResourceType(),
						DetermineGroupNumber(size),
						DetermineInstanceNumber());
					if (value == null)
					{
						thumbnail = null;
						LocalPackage.Remove(key);
					}
					else
					{
						var res = new CatalogThumbnail(key);
						var lsize = ThumbnailSizes[size];
						var dsize = SizeFromSize(lsize);
						var bm = value.Resize(dsize.Width, dsize.Height);
						res.Data = TC.JNG.CompressImage(bm);
						LocalPackage.Add(res, DBPFCompressionType.Zlib);
						if (size == grp)
							thumbnail = bm;
						else
							bm.Dispose();
					}
				}
			}

			// Runs after either branch, so the cache no longer holds an entry for the old image.
			RemoveFromCache();
			OnPropertyChanged("CatalogThumbnail");
		}
	}

	public virtual string HeaderText => Strings.editor_catalog_thumbnail_header;

	public virtual System.Drawing.Size SizeFromSize(int size) => new(size, size);

	public ISwatchResource SwatchResource
	{
		get => swatch_resource;
		set
		{
			if (swatch_resource == value)
				return;
			swatch_resource = value;
			IsChanged = true;
			OnPropertyChanged("PackIcon");
			OnPropertyChanged("LocalThumbnailResource");
			OnPropertyChanged("SwatchResource");
			Refresh();
		}
	}

	private System.Windows.Input.ICommand clear_catalog_thumbnail_command;
	public System.Windows.Input.ICommand ClearCatalogThumbnailCommand
	{
		get
		{
			// The command is created on first access and the same instance is returned afterwards.
			clear_catalog_thumbnail_command ??= new GenericUserCommand(ExecuteClearCatalogThumbnail);
			return clear_catalog_thumbnail_command;
		}
	}

	public void ExecuteClearCatalogThumbnail() => CatalogThumbnail = null;

	private System.Windows.Input.ICommand export_catalog_thumbnail_command;
	public System.Windows.Input.ICommand ExportCatalogThumbnailCommand
	{
		get
		{
			export_catalog_thumbnail_command ??= new GenericUserCommand(ExecuteExportCatalogThumbnail);
			return export_catalog_thumbnail_command;
		}
	}

	private void ExecuteExportCatalogThumbnail()
	{
		var opt = FilePickerOptions.ThumbnailFilePicker();
		var sfp = Window.GetSaveFilepath(opt);
		// A cancelled dialog does nothing; export failures are shown to the user instead of
		// propagating.
		if (sfp.Result)
			try
			{
				Export(sfp.FileName);
				UserFileUtil.ShowFile(sfp.FileName);
			}
			catch (Exception ex)
			{
				Window.ShowException(ex);
			}
	}

	private System.Windows.Input.ICommand import_catalog_thumbnail_command;

	public System.Windows.Input.ICommand ImportCatalogThumbnailCommand
	{
		get
		{
			import_catalog_thumbnail_command ??= new GenericUserCommand(ExecuteImportCatalogThumbnail);
			return import_catalog_thumbnail_command;
		}
	}

	private void ExecuteImportCatalogThumbnail()
	{
		var opt = FilePickerOptions.ThumbnailFilePicker();
		var sfp = Window.GetOpenFilepath(opt);
		if (sfp.Result)
			try
			{
				var img = TC.CreateImage();
				img.LoadFile(sfp.FileName);
				CatalogThumbnail = img;
			}
			catch (Exception ex)
			{
				Window.ShowException(ex);
			}
	}

	/// <summary>
	/// Unlike the import command, exceptions from loading propagate to the caller.
	/// </summary>
	public virtual void Import(string file)
	{
		var bm = TC.CreateImage();
		bm.LoadFile(file);
		CatalogThumbnail = bm;
	}

	public virtual void Export(string file)
	{
		var bm = CatalogThumbnail;
		if (bm == null)
		{
			// With no thumbnail, a blank image of the largest size is saved instead: 128 by 128 by
			// default, or 104 by 148 for an ordinary CAS part.
			var lsize = ThumbnailSizes[ThumbnailSizes.Keys.Max()];
			var dsize = SizeFromSize(lsize);
			bm = TC.CreateImage(dsize.Width, dsize.Height);
		}

		bm.SaveFile(file);
	}

	private ISwatchResource swatch_resource;

	public virtual bool CanEdit => true;

	/// <summary>
	/// Only the cached display bitmap is disposed here; resources written to the package are
	/// untouched.
	/// </summary>
	public override void Dispose()
	{
		if (thumbnail != null)
		{
			thumbnail.Dispose();
			thumbnail = null;
		}

		base.Dispose();
	}
}
