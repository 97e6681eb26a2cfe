using SolneNia.Data.IO.Material;

namespace SolneNia.Shared.Common
{
    public partial class AlphalphaCheatCode
    {
        /// <summary>
        /// Turns an opaque phong material into its alpha-blended twin. Other shaders, and a null
        /// definition, are left as they are.
        /// </summary>
        private static void AlphaMaterialDefinition(MaterialDefinition def)
        {
            if (def?.Shader == ShaderType.Phong)
                def.Shader = ShaderType.PhongAlpha;
        }
    }
}
