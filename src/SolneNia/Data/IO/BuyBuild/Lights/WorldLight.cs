/*
 * Light with type code 0x0B that stores only the shared fields.
 */
namespace SolneNia.Data.IO.BuyBuild.Lights
{
	public class WorldLight : Light
	{
		public override int LightType => 0x0B;
	}
}
