/*
 * Marks a resource key reference as audio and adds no members of its own.
 */
namespace SolneNia.Shared.ViewModels.Tuning.Data.Items
{
    public class AudioReference : ResourceKeyReference
    {
    }
}
