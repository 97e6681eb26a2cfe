/*
 * Slot kind that adds no data to the base slot.
 */
namespace SolneNia.Data.IO.BuyBuild.Slots;
public class EffectSlot : Slot
{
}
