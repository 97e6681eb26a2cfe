/*
 * Provides the age and gender filter choices for clone picker lists and decides whether a catalog
 * item matches one. Each filter pairs a flag set with a mask, and matching compares only the
 * masked bits of the item's flags with the masked bits of the filter's own flags. AgeFilters and
 * GenderFilters build the fixed option lists, each starting with an "all" entry whose mask is
 * zero, so it passes any item that carries age and gender flags. Items without such flags never
 * pass.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Resources;
using SolneNia.ViewModels;

namespace SolneNia.Shared.ViewModels.Core
{
    public class AgeGenderFilterViewModel : CloneListFilter<AgeGenderFlags>
    {
        /// <summary>
        /// Selects which flag bits take part in the comparison; with zero nothing is compared, so
        /// every flagged item matches.
        /// </summary>
        private readonly uint mask;

        public AgeGenderFilterViewModel(AgeGenderFlags flags, string name_key, uint mask)
            : base(flags, name_key)
        {
            this.mask = mask;
        }

        /// <summary>
        /// Union of the four age bits, so an age filter ignores gender bits when comparing.
        /// </summary>
        public static uint AgeMask = new AgeGenderFlags(0)
        {
            Adult = true,
            Child = true,
            Toddler = true,
            Infant = true
        }.Value;

        /// <summary>
        /// Union of the two gender bits, so a gender filter ignores age bits when comparing.
        /// </summary>
        public static uint GenderMask = new AgeGenderFlags(0)
        {
            Male = true,
            Female = true
        }.Value;

        public static IEnumerable<AgeGenderFilterViewModel> AgeFilters()
        {
            return new AgeGenderFilterViewModel[]
            {
                new AgeGenderFilterViewModel(new AgeGenderFlags(0)
                {
                    Adult = true,
                    Child = true,
                    Toddler = true,
                    Infant = true
                }, "clone_filter_all", 0),

                new AgeGenderFilterViewModel(new AgeGenderFlags(0)
                {
                    Adult = true
                }, "clone_filter_adult", AgeMask),

                new AgeGenderFilterViewModel(new AgeGenderFlags(0)
                {
                    Child = true
                }, "clone_filter_child", AgeMask),

                new AgeGenderFilterViewModel(new AgeGenderFlags(0)
                {
                    Toddler = true
                }, "clone_filter_toddler", AgeMask),

                new AgeGenderFilterViewModel(new AgeGenderFlags(0)
                {
                    Infant = true
                }, "clone_filter_infant", AgeMask),
            };
        }

        public static IEnumerable<AgeGenderFilterViewModel> GenderFilters()
        {
            return new AgeGenderFilterViewModel[]
            {
                new AgeGenderFilterViewModel(new AgeGenderFlags(0)
                {
                    Male = true,
                    Female = true
                }, "clone_filter_all", 0),

                new AgeGenderFilterViewModel(new AgeGenderFlags(0)
                {
                    Female = true,
                    Male = false
                }, "clone_filter_female", GenderMask),

                new AgeGenderFilterViewModel(new AgeGenderFlags(0)
                {
                    Male = true,
                    Female = false
                }, "clone_filter_male", GenderMask),
            };
        }

        public bool FilterAgeGender(IAgeGenderFlags ag)
        {
            // Requires the masked bits to be equal, not merely to overlap: an Adult filter with
            // AgeMask passes an item flagged Adult and Female, but fails one flagged Adult and
            // Child, because the masked item value then holds two age bits against one.
            return (ag.AgeGenderFlags.Value & this.mask) == (this.Value.Value & this.mask);
        }

        public override bool Filter(ICatalogItem item)
        {
            if (item is IAgeGenderFlags ag)
            {
                return FilterAgeGender(ag);
            }
            // Items that do not expose age and gender flags are excluded, even by the "all" entry.
            return false;
        }
    }
}
