namespace SolneNia.Data.IO.BuyBuild.Slots;

/// <summary>
/// Slot type set tunings a container slot can name; each value is the 64-bit FNV hash of the
/// tuning's name, as FNV.Hash64 gives it.
/// </summary>
public enum SlotTypeSets : ulong
{
    slotSet_ApplianceEmbedded = 0x29A046D866724DD5,
    slotSet_Booth = 0x738759E1A020DC46,
    slotSet_BoothCorner = 0x6B8B62ADF6923AC1,
    customSet_PlacematDrawing = 0x557FC42F466ECC14
}
