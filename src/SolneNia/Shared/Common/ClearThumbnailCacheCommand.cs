/*
 * Asks the user to confirm, then passes the thumbnail cache path to Bin.Throw. It reports
 * completion, or, if anything throws, logs the exception and reports an error instead.
 */
using SolneNia.Logging;
using SolneNia.Resources;
using System;

namespace SolneNia.Shared.Common
{
    public class ClearThumbnailCacheCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            if (App.HomeWindow.Confirm(Strings.tools_clear_thumbnail_cache_confirm) == false)
            {
                return;
            }

            // Any exception from Bin.Throw is caught here, so the command never fails outward.
            try
            {
                Bin.Throw(AppGlobals.EAThumbnailCache);
                App.HomeWindow.Alert(Strings.tools_clear_thumbnail_cache_complete);
            }
            catch (Exception ex)
            {
                BRADATOLog.Instance.Log(ex);
                App.HomeWindow.Alert(Strings.tools_clear_thumbnail_cache_error);
            }
        }
    }
}
