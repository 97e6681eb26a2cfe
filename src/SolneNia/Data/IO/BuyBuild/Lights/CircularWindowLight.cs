/*
 * Reuses the disc area light's fields and stream layout unchanged and only reports a different
 * type code.
 */
using ObjectLightType = SolneNia.Data.IO.BuyProject.Objects.LightType;

namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class CircularWindowLight : DiscAreaLight
    {
        public override int LightType => (int) ObjectLightType.CircularWindow;
    }
}
