/*
 * Holds the name field and the add and cancel buttons of a duplicate-tuning sheet as designer
 * outlets. No handlers are attached to these outlets in this class.
 */
using AppKit;
using Foundation;
using System;

namespace SolneNia
{
    [Register("DuplicateTuningViewController")]
    public class DuplicateTuningViewController : NSViewController
    {
        [Outlet]
        private NSButton add_button { get; set; }

        [Outlet]
        private NSButton cancel_button { get; set; }

        [Outlet]
        private NSTextField name { get; set; }

        public DuplicateTuningViewController(IntPtr handle) : base(handle)
        {
        }

        /// <summary>
        /// Disposes each outlet that is set and nulls it, so a repeated call does nothing.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (name != null)
            {
                name.Dispose();
                name = null;
            }

            if (add_button != null)
            {
                add_button.Dispose();
                add_button = null;
            }

            if (cancel_button != null)
            {
                cancel_button.Dispose();
                cancel_button = null;
            }
        }
    }
}
