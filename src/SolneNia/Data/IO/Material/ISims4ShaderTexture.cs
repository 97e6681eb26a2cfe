namespace SolneNia.Data.IO.Material;

/// <summary>
/// A texture of a swatch, bound to one shader field, that can be exported and imported as a file.
/// </summary>
public interface ISims4ShaderTexture
{
    ShaderField ShaderField { get; }

    string Name { get; }

    string BatchExportName(int index);

    void Export(string file);

    void Import(string file);
}
