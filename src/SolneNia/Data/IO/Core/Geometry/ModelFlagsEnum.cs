namespace SolneNia.Data.IO.Core.Geometry;

/// <summary>
/// Represents flags that shader will use to decide how to render this model.
/// </summary>
public enum ModelFlagsEnum
{
    /// <summary>
    /// No flags are used.
    /// </summary>
    None = 0,

    /// <summary>
    /// Check this only if the shape is used in a unique shader.
    /// </summary>
    UsesInstancedShader = 0x0001,

    /// <summary>
    /// Allow the shape to scale vertically.
    /// </summary>
    VerticalScaling = 0x0002,

    /// <summary>
    /// Use if the model requires a procedural lightmap.
    /// </summary>
    RequiresProceduralLightMap = 0x0004,

    /// <summary>
    /// Changes to tree instancing shader.
    /// </summary>
    UsesTreeInstanceShader = 0x0008,

    /// <summary>
    /// Allow the shape to scale horizontally.
    /// </summary>
    HorizontalScaling = 0x0010,

    /// <summary>
    /// Is the shape a portal?
    /// </summary>
    IsPortal = 0x0020,

    /// <summary>
    /// Indicates the shape uses counter cutout.
    /// </summary>
    UsesCounterCutout = 0x0040,

    /// <summary>
    /// Indicates the instance uses the terrain lightmap instead of the terrain.
    /// </summary>
    ShareTerrainLightmap = 0x0080,

    /// <summary>
    /// Indicates the instance uses the wall lightmap instead of the terrain.
    /// </summary>
    UsesWallLightMap = 0x0100,

    /// <summary>
    /// Indicates the instance uses cutout.
    /// </summary>
    UsesCutout = 0x0200,

    /// <summary>
    /// Allow the item to be instanced with its full transform under certain conditions.
    /// </summary>
    InstanceWithFullTransform = 0x0400,
}
