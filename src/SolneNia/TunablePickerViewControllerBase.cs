/*
 * Abstract base for picker view controllers; each subclass must supply a readable and writable
 * picker view model.
 */
using System;
using AppKit;
using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia
{
    public abstract class TunablePickerViewControllerBase : NSViewController
    {
        public TunablePickerViewControllerBase (IntPtr handle) : base (handle)
        {
        }

        public abstract IEditorPickerViewModel ViewModel { get; set; }
    }
}
