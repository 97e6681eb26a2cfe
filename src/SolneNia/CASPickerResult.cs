/*
 * Carries a CAS picker's outcome, whether it succeeded and which parts were chosen, and hands
 * those parts to ICASPickerResult callers as catalog items.
 */
using SolneNia.ViewModels;
using SolneNia.ViewModels.CAS;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia
{
    public class CASPickerResult : ICASPickerResult, ICatalogPickerResult {
        public bool Result { get; set; } = false;
        public IEnumerable<CASPrototype> SelectedParts { get; set; }
        IEnumerable<ICatalogItem> ICASPickerResult.SelectedParts { get => SelectedParts.Cast<ICatalogItem>(); }
    }
}
