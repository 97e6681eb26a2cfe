/*
 * Holds an NSBrowser controller plus three property-grid cells. TestBrowser walks the file system
 * from the configured Sims documents path, using NSUrl items and fresh directory listings for
 * every delegate call. Each cell shows a PropertyField's name and value in two text fields and
 * writes parsed edits back to the field: quaternion and vector cells split space-separated floats,
 * and the matrix cell goes through a shared Matrix4x4Converter. Each PropertyField setter
 * unsubscribes from the old field before subscribing to the new one, so edits reach only the
 * current field.
 */
using System;
using System.Linq;
using System.IO;
using System.Numerics;
using Foundation;
using CoreGraphics;
using AppKit;
using SolneNia.UI;
using SolneNia.UI.Warehouse;
using SolneNia.Logging;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels.Tools;
using SolneNia.Shared.ViewModels.Tools.ColorPalette;
using System.Security.Cryptography;
using SolneNia.Converters;

namespace SolneNia
{
    [Register ("TestBrowser")]
    public class TestBrowser : NSViewController, INSBrowserDelegate
    {
        /// <summary>
        /// Built in the constructor, so the settings path must be available when the controller is
        /// created.
        /// </summary>
        NSUrl root;
        public TestBrowser (IntPtr handle) : base (handle) 
        {
            root = Foundation.NSUrl.FromFilename (AppModel.Instance.Settings.SimsDocumentsPath);
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // First throws if the view contains no NSBrowser.
            var view = this.View.Subviews.OfType<NSBrowser>().First();
            var name = view.PathSeparator;
            // Setting the delegate is what routes the exported browser selectors below to this
            // class.
            view.WeakDelegate = this;
        }

        [Export ("rootItemForBrowser:")]
        public NSObject RootItemForBrowser(NSBrowser browser)
        {
            return root;
        }

        [Export ("browser:numberOfChildrenOfItem:")]
        public nint CountChildren (NSBrowser browser, NSObject item)
        {
            // Every entry counts, files and subdirectories alike; items that are not NSUrl, or are
            // not existing directories, have no children.
            if (item is NSUrl url
                && System.IO.Directory.Exists(url.Path))
            {
                return System.IO.Directory.GetFileSystemEntries(url.Path).Count();
            }
            return 0;
        }

        [Export ("browser:child:ofItem:")]
        public NSObject GetChild (NSBrowser browser, nint index, NSObject item)
        {
            var path = (item as NSUrl).Path;
            // The directory is listed again on every call and indexed, so this depends on the
            // listing order matching the one used by CountChildren.
            var child = System.IO.Directory.GetFileSystemEntries(path).ElementAt((int)index);
            return NSUrl.FromFilename(child);
        }

        [Export ("browser:isLeafItem:")]
        public bool IsLeafItem (NSBrowser browser, NSObject item)
        {
            // Anything that is not an existing directory is a leaf, including files and paths that
            // no longer exist.
            return !System.IO.Directory.Exists((item as NSUrl).Path);
        }

        [Export ("browser:objectValueForItem:")]
        public NSObject ObjectValueForItem (NSBrowser browser, NSObject item)
        {
            // Only the last path component is shown in the browser column.
            return new NSString(System.IO.Path.GetFileName((item as NSUrl).Path));
        }
    }
        [Register ("PropertyGridQuaternionCell")]
    public class PropertyGridQuaternionCell : NSView , BRADATO.PropertyGridCellBase
    {
        PropertyField property_field;

        public PropertyGridQuaternionCell(IntPtr handle) : base (handle) 
        {
        }

        [Outlet]
        NSTextField NameField { get; set; }        
        [Outlet]
        NSTextField ValueField { get; set; }
        /// <summary>
        /// Setting the same field does nothing. Otherwise the handler is unhooked from the old
        /// field before the swap. The new field's Value must be a boxed Quaternion, or the cast
        /// throws. Setting null leaves the text fields as they were.
        /// </summary>
        public PropertyField PropertyField {
            get { return property_field; }
            set {
                if (property_field == value)
                    return;
                if (property_field is not null)
                    ValueField.Changed -= ValueField_Changed;
                property_field = value;
                if (property_field is not null)
                {
                    NameField.StringValue = property_field.Name;
                    var q = (Quaternion)property_field.Value;
                    // Components are formatted with the current culture and parsed back with
                    // float.Parse, which also uses it, e.g. the identity quaternion shows as "0 0
                    // 0 1".
                    ValueField.StringValue = $"{q.X} {q.Y} {q.Z} {q.W}";
                    ValueField.Enabled = !property_field.Readonly;
                    ValueField.Changed += ValueField_Changed;
                }
            }
        }

        void ValueField_Changed(object sender, EventArgs e)
        {
            var f = property_field;
            var v = ValueField;
            try
            {
                // The keyword is matched after lowercasing and trimming, so " Identity " sets
                // Quaternion.Identity.
                if (v.StringValue.ToLower().Trim() == "identity")
                {
                    f.Value = Quaternion.Identity;
                    return;
                }
                try
                {
                    // Splitting on single spaces means "1 2 3 4" gives four floats, but a double
                    // space gives an empty entry that float.Parse rejects; that error, and any
                    // from the assignment, is swallowed and the value stays unchanged. Any count
                    // other than four is ignored.
                    var comps = v.StringValue.Trim().Split(' ').Select((x) => x.Trim()).Select(float.Parse).ToArray();
                    if (comps.Length == 4)
                        f.Value = new Quaternion(comps[0], comps[1], comps[2], comps[3]);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                // Only errors outside the inner block, such as those from the "identity" branch,
                // reach this log.
                BRADATOLog.Instance.Log(ex);
            }
        }

        void ReleaseDesignerOutlets ()
        {
            if (NameField != null) {
                NameField.Dispose ();
                NameField = null;
            }

            if (ValueField != null) {
                ValueField.Dispose ();
                ValueField = null;
            }
        }
    }
        [Register ("PropertyGridVectorCell")]
    public class PropertyGridVectorCell : NSView, BRADATO.PropertyGridCellBase
    {
        PropertyField property_field;

        public PropertyGridVectorCell (IntPtr handle) : base (handle)
        {
        }

        [Outlet]
        NSTextField NameField { get; set; }
        [Outlet]
        NSTextField ValueField { get; set; }

        /// <summary>
        /// Same swap rules as the quaternion cell, except that the field's Value must be a boxed
        /// Vector3.
        /// </summary>
        public PropertyField PropertyField {
            get {
                return property_field;
            }
            set {
                if (property_field == value)
                    return;
                if (property_field is not null)
                    ValueField.Changed -= ValueField_Changed;
                property_field = value;
                if (property_field is not null)
                {
                    NameField.StringValue = property_field.Name;
                    var v = (Vector3)property_field.Value;
                    ValueField.StringValue = $"{v.X} {v.Y} {v.Z}";
                    ValueField.Enabled = !property_field.Readonly;
                    ValueField.Changed += ValueField_Changed;
                }
            }
        }

        void ValueField_Changed(object sender, EventArgs e)
        {
            var f = property_field;
            var v = ValueField;
            try
            {
                try
                {
                    // "1.5 0 -2" becomes Vector3(1.5, 0, -2). Parse errors are swallowed, input
                    // without exactly three parts is ignored, and there is no keyword shortcut.
                    var comps = v.StringValue.Trim().Split(' ').Select((x) => x.Trim()).Select(float.Parse).ToArray();
                    if (comps.Length == 3)
                        f.Value = new Vector3(comps[0], comps[1], comps[2]);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                BRADATOLog.Instance.Log(ex);
            }
        }

        void ReleaseDesignerOutlets ()
        {
            if (ValueField != null) {
                ValueField.Dispose ();
                ValueField = null;
            }

            if (NameField != null) {
                NameField.Dispose ();
                NameField = null;
            }
        }
    }
        [Register ("PropertyGridMatrixCell")]
    public class PropertyGridMatrixCell : NSView, BRADATO.PropertyGridCellBase
    {

        PropertyField property_field;
        /// <summary>
        /// One converter instance is shared by every matrix cell.
        /// </summary>
        static Matrix4x4Converter matrix4X4Converter = new ();
        public PropertyGridMatrixCell (IntPtr handle) : base (handle)
        {
        }

        [Outlet]
        NSTextField NameField { get; set; }
        [Outlet]
        NSTextField ValueField { get; set; }

        public PropertyField PropertyField {
            get {
                return property_field;
            }
            set {
                if (property_field == value)
                    return;
                if (property_field is not null)
                    ValueField.Changed -= ValueField_Changed;
                property_field = value;
                if (property_field is not null)
                {
                    NameField.StringValue = property_field.Name;
                    var v = property_field.Value;

                    // The value is handed to the converter without a cast, so only the converter
                    // constrains its type.
                    ValueField.StringValue = matrix4X4Converter.ConvertToInvariantString(v);
                    ValueField.Enabled = !property_field.Readonly;
                    ValueField.Changed += ValueField_Changed;
                }
            }
        }

        void ValueField_Changed(object sender, EventArgs e)
        {
            var f = property_field;
            var v = ValueField;
            try
            {
                // Unlike the other cells, a failed parse here is logged rather than swallowed, and
                // the field keeps its old value.
                f.Value = matrix4X4Converter.ConvertFromString(v.StringValue);
            }
            catch (Exception ex)
            {
                BRADATOLog.Instance.Log(ex);
            }
        }

        /// <summary>
        /// Disposes each outlet and nulls it, so repeated calls skip what is already released.
        /// </summary>
        void ReleaseDesignerOutlets ()
        {
            if (NameField != null) {
                NameField.Dispose ();
                NameField = null;
            }

            if (ValueField != null) {
                ValueField.Dispose ();
                ValueField = null;
            }
        }
    }
}
