/*
 * Light subclass adding no data of its own; it only reports the ambient type code.
 */
using ObjectLightType = SolneNia.Data.IO.BuyProject.Objects.LightType;

namespace SolneNia.Data.IO.BuyBuild.Lights
{
    public class AmbientLight : Light
    {
        public override int LightType => (int) ObjectLightType.Ambient;
    }
}
