/*
 * Base for editor cells that show an element's label, in bold when the element needs tuning, with
 * its description as the tooltip. All three are applied when the cell is added. After that, only
 * the label text and the font follow Display and NeedsTuning change notifications, while the
 * tooltip is not refreshed.
 */
using SolneNia.TuningEditor.Models.Document.Elements;
using System.ComponentModel;

namespace SolneNia
{
    public abstract class BasicTunableEditorCellBase<T> : TuningEditorCellBase<T>
        where T : ElementModel
    {
        /// <summary>
        /// Subclasses supply the text field that receives both the label text and the font.
        /// </summary>
        public abstract AppKit.NSTextField Label { get; }

        public BasicTunableEditorCellBase(System.IntPtr handle)
            : base(handle)
        {
        }

        protected override void OnAdd()
        {
            base.OnAdd();
            UpdateLabelText();
            UpdateNeedsTuningStyle();
            UpdateTooltip();
        }

        protected virtual void UpdateTooltip()
        {
            // A null description gives an empty tooltip.
            this.ToolTip = this.ViewModel.Description ?? string.Empty;
        }

        private void UpdateNeedsTuningStyle()
        {
            // Both branches use the system font size, so only the weight changes between the two
            // states.
            this.Label.Font = ViewModel.NeedsTuning ? AppKit.NSFont.BoldSystemFontOfSize(AppKit.NSFont.SystemFontSize) : AppKit.NSFont.SystemFontOfSize(AppKit.NSFont.SystemFontSize);
        }

        private void UpdateLabelText()
        {
            this.Label.StringValue = GetLabelText() ?? string.Empty;
        }

        /// <summary>
        /// Other property names are ignored here; derived cells call this first and then handle
        /// their own names.
        /// </summary>
        protected override void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnViewModelPropertyChanged(sender, e);

            switch (e.PropertyName)
            {
                case nameof(ElementModel.Display):
                    UpdateLabelText();
                    break;
                case nameof(ElementModel.NeedsTuning):
                    UpdateNeedsTuningStyle();
                    break;
            }
        }

        /// <summary>
        /// Subclasses can override this to show other text; UpdateLabelText shows a null result as
        /// empty.
        /// </summary>
        protected virtual string GetLabelText()
        {
            return ViewModel.Display;
        }
    }
}
