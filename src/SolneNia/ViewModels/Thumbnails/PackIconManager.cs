/*
 * Presents the pack icon settings for all swatches of a catalog item at once. Pack IDs are
 * compared by their low 16 bits. The enabled flag is read as true only when no swatch hides its
 * icon, and writing it updates every swatch. The icon itself comes from the currently selected
 * swatch.
 */
using SolneNia.Core;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.Thumbnails;

public class PackIconManager(CatalogSims4CustomContent csc) : Sims4CustomContent(csc)
{
	public void Refresh()
	{
		OnPropertyChanged("CanHavePackIcon");
		OnPropertyChanged("PackIcon");
		OnPropertyChanged("PackIconEnabled");
	}

	public CatalogSims4CustomContent Content => Parent as CatalogSims4CustomContent;

	public IEnumerable<IPackID> PackIDSwatch => Content.Swatches.Select(x => x.SwatchResource).OfType<IPackID>();

	/// <summary>
	/// Only the low 16 bits of each pack ID are tested, so a value whose low 16 bits are zero
	/// counts as having no pack.
	/// </summary>
	public bool HasPackID => PackIDSwatch.Any(x => (ushort)x.PackID != 0);

	public IPackID SelectedPackSwatch => Content?.SelectedSwatch?.SwatchResource as IPackID;

	public bool CanHavePackIcon => SelectedPackSwatch != null && (ushort)SelectedPackSwatch.PackID != 0;

	public bool PackIconEnabled
	{
		// With no swatches that carry a pack ID, All returns true. A single hiding swatch makes
		// the whole property false.
		get => PackIDSwatch.All(x => !x.PackFlags.HidePackIcon);
		set
		{
			if (PackIconEnabled == value)
				return;
			// Writes the same flag to every swatch, so a mixed state becomes uniform.
			foreach (var x in PackIDSwatch)
				x.PackFlags.HidePackIcon = !value;
			OnPropertyChanged("PackIconEnabled");
			IsChanged = true;
		}
	}

	public IBitmap PackIcon
	{
		get
		{
			// Unlike CanHavePackIcon, this checks only that a pack swatch is selected, not its
			// pack ID or its hide flag.
			if (SelectedPackSwatch is { } packid)
				return PackIconCache.GetIcon((short)packid.PackID);
			return null;
		}
	}
}
