/*
 * Wraps one byte whose high-nibble bits 0x10, 0x20, 0x40 and 0x80 are exposed as four bool
 * properties through the FlagSet helpers. None of the properties touches the low nibble.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.ComponentModel;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild;

[ExpandableObject]
public class WallCornerFlags
{
	private byte value;

	public WallCornerFlags(byte value)
	{
		this.value = value;
	}

	public bool RightSide
	{
		get => value.FlagSet(0x10);
		set => this.value = (byte)this.value.FlagSet(0x10, value);
	}

	public bool LeftSide
	{
		get => value.FlagSet(0x20);
		set => this.value = (byte)this.value.FlagSet(0x20, value);
	}

	public bool BothSides
	{
		get => value.FlagSet(0x40);
		set => this.value = (byte)this.value.FlagSet(0x40, value);
	}

	public bool BumpSpec
	{
		get => value.FlagSet(0x80);
		set => this.value = (byte)this.value.FlagSet(0x80, value);
	}

	/// <summary>
	/// The raw byte, hidden from the property grid, which WallCornerEntry combines with the wall
	/// height when writing.
	/// </summary>
	[Browsable(false)]
	public byte Value
	{
		get => value;
		set => this.value = value;
	}
}
