/*
 * Supplies the same three outlets as the reference cell, a value button, a customize button and a
 * label, but specialised to TunableSlotTypeModel. The generic reference cell base works with slot
 * types only through the overridden properties, and this class adds no behaviour of its own.
 */
using System;
using AppKit;
using Foundation;
using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia
{
	[Register("TunableSlotTypeCell")]
    public class TunableSlotTypeCell : TunableReferenceCellBase<TunableSlotTypeModel>
    {
        #region Constructors

        public TunableSlotTypeCell(IntPtr handle)
            : base(handle)
        {
        }

        #endregion

        #region Properties

        public override NSButton Value => value;

        public override NSButton Customize => customize;

        public override NSTextField Label => label;

        #endregion

        #region Outlets

        [Outlet]
        private NSButton customize { get; set; }

        [Outlet]
        private NSTextField label { get; set; }

        [Outlet]
        private NSButton value { get; set; }

        /// <summary>
        /// Disposes each outlet that is still set and then nulls it, so repeated calls do nothing
        /// further.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (customize != null)
            {
                customize.Dispose();
                customize = null;
            }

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
