/*
 * Recent-projects row whose title is a hyperlink built from a project URL. Clicking the row opens
 * the document behind that link through the shared document controller, and the whole row shows a
 * pointing-hand cursor.
 */
using System;
using System.IO;

using Foundation;
using AppKit;

namespace SolneNia
{
    [Register("RecentProjectsTableItemView")]
    public partial class RecentProjectsTableItemView : NSView
    {
        #region Constructors


        public RecentProjectsTableItemView(IntPtr handle) : base(handle)
        {
        }

        #endregion

        #region Properties

        public NSUrl Url 
        {
            set
            {
                // Shows only the file name. For example, a URL ending in /Projects/Demo.proj is
                // displayed as Demo.proj, and the URL itself is passed to HyperlinkString.
                Title.AttributedStringValue = (Path.GetFileName(value.FilePathUrl.Path)).HyperlinkString(value);
            }
        }

        #endregion

        #region Private Methods

        public override void ResetCursorRects()
        {
            base.ResetCursorRects();

            NSCursor cursor = NSCursor.PointingHandCursor;
            // The cursor rect covers the full bounds, so the hand appears anywhere over the row.
            AddCursorRect(Bounds, cursor);
            cursor.SetOnMouseExited(true);
        }

        public override bool AcceptsFirstResponder()
        {
            base.AcceptsFirstResponder();
            return true;
        }

        public override void MouseUp(NSEvent theEvent)
        {
            base.MouseUp(theEvent);

            NSRange range;
            NSError error = null;
            // The URL is read back from the title's link attribute at its first character, rather
            // than kept in a field.
            NSUrl url = Title.AttributedStringValue.GetUrl(0, out range);
            NSDocumentController.SharedDocumentController.OpenDocument(url, true, out error);
        }

        #endregion
    }
}
