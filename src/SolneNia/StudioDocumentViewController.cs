/*
 * Shows one document's editors as tabs. Each entry in the document view model's DocumentEditors
 * collection becomes an NSTabViewItem whose view controller is chosen by the entry's type and is
 * also added as a child controller. Assigning Document builds the tabs and subscribes to
 * collection changes, which rebuild or clear them. The save button forwards to the document, and
 * selecting a tab runs a not-yet-initialized view model's Init behind the window's loading
 * indicator. Button and language handlers are attached in ViewWillAppear and detached in
 * ViewDidDisappear.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using AppKit;
using Foundation;
using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.TuningEditor.Models;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Animation;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia
{
    public partial class StudioDocumentViewController : NSViewController, INSTabViewDelegate
    {
        /// <summary>
        /// Backing field for Document. SetupView and the tab factories read it directly, so they
        /// must run only after a non-null document is assigned.
        /// </summary>
        private BRADATO.Document document;

        public StudioDocumentViewController (IntPtr handle) : base(handle)
        {
        }

        public BRADATO.Document Document
        {
            get
            {
                return document;
            }
            set
            {
                // Detaching from the previous document first stops its editor changes from
                // rebuilding this view after it is replaced. Assigning null only detaches and
                // leaves the current tabs in place.
                if (document != null)
                    document.ViewModel.DocumentEditors.CollectionChanged -= DocumentEditors_CollectionChanged;

                document = value;
                if (document != null)
                {
                    SetupView();
                    document.ViewModel.DocumentEditors.CollectionChanged += DocumentEditors_CollectionChanged;
                }
            }
        }

        private void DocumentEditors_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Any Add rebuilds every tab rather than inserting only the new one. Remove, Replace
            // and Move are ignored, so their tabs stay until the next Add or Reset.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    SetupView();
                    break;
                case NotifyCollectionChangedAction.Reset:
                    ClearTabs();
                    break;
            }
        }

        private void Localization_LanguageChanged(object sender, EventArgs e)
        {
            // The handler may run on any thread, so the title update is queued onto the main
            // thread, where AppKit controls are changed.
            this.BeginInvokeOnMainThread(() => this.UpdateLabels());
        }

        public void UpdateLabels()
        {
            save_button.Title = Strings.main_save_button;
        }

        void SaveButtonClicked (object sender, EventArgs e)
        {
            Document.SaveDocument(this);
        }


        void GCButtonClicked (object sender, EventArgs e)
        {
            // Forces a collection of generation 2 and every younger generation.
            GC.Collect(2);
        }

		public override void ViewDidLoad ()
        {
            base.ViewDidLoad();
            
            // The collect button stays hidden, although its handler is still attached in
            // ViewWillAppear.
            GCButton.Hidden = true;
            // Makes this controller receive tabView:didSelectTabViewItem:, which DidSelect
            // handles.
            tab_view.WeakDelegate = this;

        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();
            // Paired with the removals in ViewDidDisappear, so repeated appear and disappear
            // cycles never attach a handler twice.
            save_button.Activated += SaveButtonClicked;
            GCButton.Activated += GCButtonClicked;
            Localization.LanguageChanged += Localization_LanguageChanged;
            UpdateLabels();
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();
            save_button.Activated -= SaveButtonClicked;
            GCButton.Activated -= GCButtonClicked;

            Localization.LanguageChanged -= Localization_LanguageChanged;
        }

        public void SetupView()
        {
            // Starts from an empty tab view, so calling it again yields exactly one tab per
            // editor.
            ClearTabs();

            foreach (var editor in document.ViewModel.DocumentEditors)
            {
                NSTabViewItem tab = CreateTab(editor);
                tab_view.Add(tab);
                // Editor controllers are also registered as children, and RemoveTab finds and
                // drops them again by index.
                AddChildViewController(tab.ViewController);
            }
        }

        /// <summary>
        /// Warehouse and tuning models get their own storyboards and also receive the document.
        /// Every other model goes to CreateStudioTab.
        /// </summary>
        private NSTabViewItem CreateTab(IStudioView model)
        {
            if (model is WarehousePackageViewModel wh)
                return CreateWarehouseTab(wh);
            if (model is TuningEditorModel te)
                return CreateTuningEditorTab(te);
            return CreateStudioTab(model);
        }

        private NSTabViewItem CreateTuningEditorTab(TuningEditorModel te)
        {
            var editor = (TuningEditorViewController)BRADATOStoryboard.TuningEditor.InstantiateControllerWithIdentifier("Tuning Editor");
            editor.Title = "Tuning Editor";
            editor.Document = this.Document;
            editor.ViewModel = te;
            var tab = new NSTabViewItem()
            {
                ViewController = editor
            };
            return tab;
        }

        private NSTabViewItem CreateWarehouseTab(WarehousePackageViewModel wh)
        {
            var warehouse = (BRADATO.WarehouseViewController)BRADATOStoryboard.Warehouse.InstantiateControllerWithIdentifier("Warehouse");
            warehouse.Title = "Warehouse";
            warehouse.Document = this.Document;
            warehouse.ViewModel = wh;
            var tab = new NSTabViewItem()
            {
                ViewController = warehouse
            };
            return tab;
        }

        /// <summary>
        /// Picks a storyboard controller from the model's concrete type. The checks are separate
        /// ifs before the final chain, so if a model matches more than one type, the later match
        /// replaces the earlier controller.
        /// </summary>
        private NSTabViewItem CreateStudioTab(IStudioView model)
        {
            var studioView = model;

            NSObject controller = null;

            if (studioView is CASStandalone)
                controller = (BRADATO.CASStudioViewController)BRADATOStoryboard.CASStudio.InstantiateControllerWithIdentifier("CAS Studio UI");

            if (studioView is AnimationPackCustomContent clip)
            {
                // Anything other than true picks the override layout.
                if (clip.IsPosePack == true)
                    controller = BRADATOStoryboard.ClipStudio.InstantiateControllerWithIdentifier("Clip Pack Studio UI");
                else
                    controller = BRADATOStoryboard.ClipStudio.InstantiateControllerWithIdentifier("Clip Override Studio UI");
            }

            if (studioView is ObjectCustomContentViewModel)
                controller = BRADATOStoryboard.ObjectStudio.InstantiateInitialController();
            else if (studioView is TerrainPaintStandalone)
                controller = BRADATOStoryboard.TerrainStudio.InstantiateInitialController();
            else if (studioView is WallPatternStandalone)
                controller = BRADATOStoryboard.WallStudio.InstantiateInitialController();
            else if (studioView is RoofPatternStandalone)
                controller = BRADATOStoryboard.RoofStudio.InstantiateInitialController();
            else if (studioView is FloorStandalone)
                controller = BRADATOStoryboard.FloorStudio.InstantiateInitialController();
            else if (studioView is BuyBuildSims4CustomContent)
                controller = BRADATOStoryboard.BuyBuildStudio.InstantiateInitialController();

            ((IStudioViewController)controller).ViewModel = studioView;
            // Both casts assume the chosen controller implements IStudioViewController and is an
            // NSViewController.
            var studioViewController = (NSViewController)controller;
            studioViewController.Title = "Studio";

            NSTabViewItem tab = new NSTabViewItem()
            {
                ViewController = studioViewController
            };

            return tab;
        }

        #region Tab Items

        private void ClearTabs()
        {
            // Always takes the first item until none remain, because each removal shifts the rest
            // down.
            while (tab_view.Count > 0)
            {
                NSTabViewItem tab = tab_view.Item(0);
                RemoveTab(tab);
            }
        }

        private void RemoveTab(NSTabViewItem tab)
        {
            tab_view.Remove(tab);
            // The child list is searched by reference for the tab's controller. A controller that
            // was never added as a child gives -1, and nothing more is removed.
            int index = ChildViewControllers.ToList().IndexOf(tab.ViewController);
            if (index >= 0)
                RemoveChildViewController(index);
        }

        #endregion

        IWindow Window
        {
            get
            {
                // Null when the view is not in a window or the window is not an BRADATOWindow.
                return View.Window as BRADATO.UI.Core.BRADATOWindow;
            }
        }

        [Export("tabView:didSelectTabViewItem:")]
        public void DidSelect(NSTabView tabView, NSTabViewItem item)
        {
            // Runs only when the selected tab's view model implements IInitialize and reports
            // Initialized as false. Init is then passed to the window's BeginLoading with the
            // localized loading text, posted to the main thread after the selection.
            if (item.ViewController is IStudioViewController tabController && tabController.ViewModel is IInitialize iini)
                if (!iini.Initialized)
                    BeginInvokeOnMainThread(() =>
                    {
                        Window.BeginLoading(Strings.generic_loading, () =>
                        {
                            iini.Init();
                        });
                    });
        }
    }
}
