namespace SolneNia.ViewModels.Generic;

/// <summary>
/// How a build/buy thumbnail's group is made: the size group as it is, or the item's instance
/// shifted left above the size group.
/// </summary>
public enum ThumbnailGroupStrategy
{
    Size,
    InstanceLeft8
}
