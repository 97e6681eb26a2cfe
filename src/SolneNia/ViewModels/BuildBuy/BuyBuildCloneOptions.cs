/*
 * Holds the clone renumbering mode; Renumber is true for every mode except Override.
 */
using SolneNia.Shared;

namespace SolneNia.ViewModels.BuildBuy
{
    public class BuyBuildCloneOptions
    {
        public CloneRenumberOption Mode { get; set; }

        public bool Renumber => Mode != CloneRenumberOption.Override;
    }
}
