/*
 * Connects an AppKit document to a DBPF package and its StudioDocumentModel. AppKit calls
 * ReadFromUrl first to load Package. MakeWindowControllers then builds the window and a new view
 * model holding that package, and registers it with the home window's document list as the current
 * document. Saving runs the BeforeSave package triggers, writes through Package.Save and shows a
 * confirmation alert. Close removes the view model from the list, picks another current document
 * and disposes it.
 */
using System;
using System.IO;

using Foundation;

using AppKit;
using System.Collections.Generic;
using System.Reactive.Linq;
using SolneNia.ViewModels.Warehouse;
using SolneNia.ViewModels.Generic;
using ObjCRuntime;
using CoreGraphics;
using System.ComponentModel;
using SolneNia;
using SolneNia.Data;
using SolneNia.Data.IO.Package;
using SolneNia.Logging;
using SolneNia.Shared;
using AppModel = SolneNia.Shared.AppModel;

namespace BRADATO
{
    [Register("Document")]
    public class Document : NSDocument
    {
        public WarehousePackageViewModel Warehouse => ViewModel.Warehouse;
        public IDBPFPackage Package { get; set; }

        public StudioDocumentModel ViewModel { get; set; }

        public override string DisplayName
        {
            // The window title is the app's full name, a dash, then AppKit's name for the
            // document; the setter stores the value without that prefix.
            get => $"{AppModel.Instance.FullName} - {base.DisplayName}";
            set
            {
                base.DisplayName = value;
            }
        }

        public override void MoveToUrl(NSUrl url, NSDocumentMoveToUrlCompletionHandler completionHandler)
        {
            // The package's Filename is set after the base move so the package reports the new
            // location.
            base.MoveToUrl(url, completionHandler);
            var path = url.FilePathUrl;
            Package.Filename = path.Path;
        }

	    public IResourceProvider PackageSource => ViewModel.PackageSource;

	    public Document(IntPtr handle) : base(handle)
        {
            SharedInit();
        }

        public Document()
        {
            SharedInit();
        }

	    private void SharedInit()
	    {
		    // Until MakeWindowControllers runs, ViewModel is a model with no window, so Warehouse
		    // and PackageSource still have an object to read through.
		    ViewModel = new StudioDocumentModel(null); 
        }

        public override void MakeWindowControllers()
        {
            // Create our controller

            NSWindowController windowController = (NSWindowController)NSStoryboard.FromName("Main", null).InstantiateControllerWithIdentifier("Studio Document Window Controller");
		    var w = windowController.Window as IWindow;
		    ViewModel.Window = w;
            // The model is rebuilt with the window and given Package, which ReadFromUrl loaded
            // earlier for opened files.
            ViewModel = new StudioDocumentModel(w);
            ViewModel.Package = Package;
            AddWindowController(windowController);
            (windowController.ContentViewController as StudioDocumentViewController).Document = this;
		    AppModel.Instance.HomeWindow.ViewModel.Documents.Add(ViewModel);
		    // The document whose window opened last is the program's current document (AppModel.CurrentDocument).
		    AppModel.Instance.HomeWindow.ViewModel.Document = ViewModel;
        }

        public override bool WriteToUrl(NSUrl url, string typeName, out NSError outError)
        {
            outError = null;
            try
            {
                // Triggers registered for BeforeSave run on the package before it is written to
                // the chosen path.
                PackageTriggerRegistry.Execute(PackageTriggerCondition.BeforeSave, Package);
                Package.Save(null, false, url.FilePathUrl.Path);

                return true;
            }
            catch (Exception ex)
            {
	            // Failures are shown to the user and logged, and false is returned with outError
	            // left null.
	            AppModel.Instance.HomeWindow.ShowException(ex);
                BRADATOLog.Instance.Log(ex);

                return false;
            }
        }

        public override void SaveToUrl(NSUrl url, string typeName,
            NSSaveOperationType saveOperation, NSObject delegateObject, Selector didSaveSelector, nint contextInfo)
        {
            base.SaveToUrl(url, typeName, saveOperation, delegateObject, didSaveSelector, contextInfo);
        }

        public override bool WriteSafelyToUrl(NSUrl url, string typeName,
            NSSaveOperationType saveOperation, out NSError outError)
        {
            var success = base.WriteSafelyToUrl(url, typeName, saveOperation, out outError);
            // On success the confirmation alert is queued on the main thread; nothing is shown
            // when the base write fails.
            if (success)
            {
                BeginInvokeOnMainThread(() =>
                {
                    // notify the user since save should always be manual.
                    new NSAlert {MessageText = "Your package has been saved."}.RunModal();
                });
            }
            return success;
        }

        public override void Close()
        {
            base.Close();
            AppModel.Instance.HomeWindow.ViewModel.Documents.Remove(ViewModel);
            // The comparison runs before Dispose. If this was the current document, the last
            // remaining one becomes current, or null when the list is empty.
            if (AppModel.Instance.HomeWindow.ViewModel.Document == ViewModel)
                AppModel.Instance.HomeWindow.ViewModel.Document = AppModel.Instance.HomeWindow.ViewModel.Documents.LastOrDefault();
            ViewModel?.Dispose();
            ViewModel = null;
        }

        public override bool ReadFromUrl(NSUrl url, string typeName, out NSError outError)
        {
            outError = null;
            var path = url.FilePathUrl;
            try
            {
                Package = new DBPFPackage(path.Path, true, null, null, null);
                return true;
            }
            catch (Exception ex)
            {
                BRADATOLog.Instance.Log(ex);
                // Load errors are logged and returned as Cocoa's FileReadUnknown error, so AppKit
                // reports the open as failed.
                outError = NSError.FromDomain(NSError.CocoaErrorDomain, (nint)(long)NSCocoaError.FileReadUnknown);
                return false;
            }
        }
    }
}
