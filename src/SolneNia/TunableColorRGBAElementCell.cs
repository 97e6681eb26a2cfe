/*
 * Keeps an NSColorWell and the row view model's Color in step in both directions. OnAdd seeds the
 * well from the current element and hooks Activated. A user pick is then written back to the
 * model, and Color change notifications push new values into the well. OnRemove unhooks the
 * handler, so a cell reused for another row stops writing into the element it showed before.
 */
using System;
using AppKit;
using Foundation;
using System.ComponentModel;
using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia
{
	/// <summary>
	/// Row cell for an RGBA colour field: the well is refreshed from the view model, and a user pick
	/// is stored in the view model.
	/// </summary>
	[Register("TunableColorRGBAElementCell")]
    public class TunableColorRGBAElementCell : BasicTunableEditorCellBase<TunableColorRGBAElementModel>
    {
        #region Constructors

        public TunableColorRGBAElementCell(IntPtr handle)
            : base(handle)
        {
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Every notification reaches the base first; only a Color change touches the well.
        /// </summary>
        protected override void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnViewModelPropertyChanged(sender, e);

            if (e.PropertyName == nameof(ViewModel.Color))
            {
                // The model value is cast to Color and then to NSColor, the type the well accepts.
                Value.SetColor((NSColor)(Color)ViewModel.Color);
            }
        }

        protected override void OnAdd()
        {
            base.OnAdd();

            // Seeds the well before the handler is attached, so the cell opens showing this
            // element's colour.
            Value.SetColor((NSColor)(Color)ViewModel.Color);

            Value.Activated += Value_Activated;
        }

        protected override void OnRemove()
        {
            base.OnRemove();

            // Mirrors the subscription made in OnAdd, so each add and remove pair leaves exactly
            // no handler behind.
            Value.Activated -= Value_Activated;
        }

        private void Value_Activated(object sender, EventArgs e)
        {
            // The picked colour, alpha included, is stored in the model.
            ViewModel.Color = (Color)Value.Color;
        }

        #endregion

        #region Properties

        public override NSTextField Label => label;

        public NSColorWell Value => value;
		
		#endregion

        #region Outlets

        [Outlet]
        private NSTextField label { get; set; }

        [Outlet]
        private NSColorWell value { get; set; }

        private void ReleaseDesignerOutlets()
        {
            if (label != null)
            {
                label.Dispose();
                label = null;
            }

            if (value != null)
            {
                value.Dispose();
                value = null;
            }
        }

        #endregion
	}
}
