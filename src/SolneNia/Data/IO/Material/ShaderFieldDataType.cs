/*
 * Shader field data types with fixed numeric values.
 */
namespace SolneNia.Data.IO.Material
{
	public enum ShaderFieldDataType
	{
		Float = 1,
		/// <summary>
		/// Implicitly 2, following Float.
		/// </summary>
		Int,
		Texture = 4,
		/// <summary>
		/// Low 16 bits equal Texture's value 4.
		/// </summary>
		Image = 0x10004,
		Image2 = 0x40004
	}
}
