/*
 * Stores the same fields as SquareAreaLight and differs from it only by type code 7.
 */
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using PropertyChanged;
namespace SolneNia.Data.IO.BuyBuild.Lights
{
	[AddINotifyPropertyChangedInterface]
	public class SquareWindowLight : SquareAreaLight
	{
		public override int LightType => 0x07;
	}
}
