/*
 * Plain data classes for a colour palette: a palette holds named swatches, each with three colour
 * strings and a list of category and value tags. Palette and swatch each offer a deep copy by
 * serialising to JSON and reading the result back.
 */
using System.Collections.Generic;
using System.Text.Json;
using SolneNia.Data.IO.Tags;

namespace SolneNia.Shared.ViewModels.Tools.ColorPalette;

public class Palette
{
	public Palette()
	{
		Swatches = new();
	}

	public string? Name { get; set; }
	public string? Description { get; set; }
	public string? Creator { get; set; }
	public List<PaletteSwatch>? Swatches { get; set; }

	/// <summary>
	/// A deep copy, made through the palette's JSON form.
	/// </summary>
	public Palette Copy() => JsonSerializer.Deserialize<Palette>(JsonSerializer.Serialize(this));
}

public class PaletteTag
{
	public TagCategory Category { get; set; }
	public TagValue Value { get; set; }
}

public class PaletteSwatch
{
	public PaletteSwatch()
	{
		Tags = new();
	}

	public string? Name { get; set; }
	public string? ColorA { get; set; }
	public string? ColorB { get; set; }
	public string? ColorC { get; set; }
	public List<PaletteTag>? Tags { get; set; }

	/// <summary>
	/// This works like Palette.Copy, so the tag list and its entries are rebuilt rather than shared
	/// with the original.
	/// </summary>
	public PaletteSwatch Copy() => JsonSerializer.Deserialize<PaletteSwatch>(JsonSerializer.Serialize(this));
}
