namespace SolneNia.Data.IO.BuyBuild.Slots;

/// <summary>
/// Size of a container slot, as stored in <see cref="ContainerSlot.ContainerSize"/>; the slot
/// previews draw the marker wider for the later ones.
/// </summary>
public enum BuyBuildSlotSize : byte
{
    Medium,
    Small,
    SmallTube,
    Tall
}
