/*
 * Sky box texture kinds, indexed from 0 to 5.
 */
namespace SolneNia.Data.IO
{
    public enum SkyBoxTextureType
    {
        SkyBox_Texture_Clouds = 0,
        SkyBox_Texture_Sun = 1,
        SkyBox_Texture_SunHalo = 2,
        SkyBox_Texture_Moon = 3,
        SkyBox_Texture_Stars = 4,
        SkyBox_Texture_CubeMap = 5,
        /// <summary>
        /// Equals the count of the kinds above, so it can size per-kind arrays; None at -1 lies
        /// outside every such index.
        /// </summary>
        SkyBox_Texture_NumTextures = 6,
        SkyBox_Texture_None = -1,
    }
}
