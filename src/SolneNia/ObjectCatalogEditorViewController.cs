/*
 * Holds the swatch being edited. Whenever it is set, the same swatch is handed to every child view
 * controller that also accepts swatches, so one assignment reaches the whole editor tree.
 */
using System.Linq;

using AppKit;

using Foundation;

using BRADATO;

using SolneNia.ViewModels.Generic;

namespace SolneNia
{
    [Register("ObjectCatalogEditorViewController")]
    public class ObjectCatalogEditorViewController : NSViewController, ISwatchViewController
    {
        public ObjectCatalogEditorViewController(System.IntPtr handle) : base(handle)
        {
        }

        private Sims4SwatchContent swatch;
        public Sims4SwatchContent Swatch
        {
            get
            {
                return swatch;
            }
            set
            {
                swatch = value;

                // Children that don't implement ISwatchViewController are skipped.
                foreach (var item in this.EnumerateChildViewControllers().OfType<ISwatchViewController>())
                {
                    item.Swatch = value;
                }
            }
        }
    }
}
