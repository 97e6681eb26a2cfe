/*
 * Represents a two-coordinate point that raises change notifications and shows as an expandable
 * object in a property grid.
 */
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels;
using System.Runtime.CompilerServices;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild;

[ExpandableObject]
public class FootprintPoint : ViewModelBase
{
	private float x;

	private float y;

	public float X
	{
		get
		{
			return x;
		}
		set
		{
			if (x != value)
			{
				x = value;
				IsChanged = true;
				OnPropertyChanged("X");
			}
		}
	}

	public float Y
	{
		get
		{
			return y;
		}
		set
		{
			if (y != value)
			{
				y = value;
				IsChanged = true;
				OnPropertyChanged("Y");
			}
		}
	}

	/// <summary>
	/// Formats both coordinates with three decimals; for example, X 1.5 and Y -2 give
	/// [1.500,-2.000].
	/// </summary>
	public override string ToString()
	{
		return $"[{X.ToString("F3")},{Y.ToString("F3")}]";
	}
}
