namespace BRADATO
{
    partial class BRADATOSplashScreenWindow
    {
        [global::Foundation.Outlet]
        AppKit.NSTextField label_progress { get; set; }


        [global::Foundation.Outlet]
        AppKit.NSProgressIndicator progress_control { get; set; }


        void ReleaseDesignerOutlets ()
        {
            if (label_progress != null) {
                label_progress.Dispose ();
                label_progress = null;
            }

            if (progress_control != null) {
                progress_control.Dispose ();
                progress_control = null;
            }
        }
    }
}
