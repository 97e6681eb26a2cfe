namespace SolneNia.ViewModels.Generic;

/// <summary>
/// How a build/buy thumbnail's instance is made: the swatch's instance, or for objects its low
/// 28 bits unless the instance uses its upper half.
/// </summary>
public enum ThumbnailInstanceStrategy
{
    Default,
    Object
}
