/*
 * Supplies the three outlets that the generic reference cell base works through, specialised to
 * TunableReferenceModel: a value button, a customize button and a label. The class adds no
 * behaviour of its own. The Register attribute gives the Objective-C runtime the class name that
 * archived cells use.
 */
using System;
using AppKit;
using Foundation;
using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia
{
	[Register("TunableReferenceCell")]
    public class TunableReferenceCell : TunableReferenceCellBase<TunableReferenceModel>
    {
        #region Constructors

        public TunableReferenceCell(IntPtr handle)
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
