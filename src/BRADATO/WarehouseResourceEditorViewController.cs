/*
 * Shows the selected warehouse resource across a set of tabs: image and mask previews, a 3D mesh
 * preview, an XML source editor with a local tunings panel, a property grid for the packed data,
 * and a text view that holds plain text or JSON. Setting SelectedResource subscribes to the
 * resource's PropertyChanged and queues a full refresh on the main thread; later Image or Data
 * changes refresh only their part. Edits made in the two source editors come back through
 * OnSourceUpdated and are written into the resource's data. The set of tabs is recomputed for each
 * resource, and tab labels follow language changes while the view is visible.
 */
using System;
using System.Linq;
using System.ComponentModel;

using AppKit;
using Foundation;
using SceneKit;

using BRADATO;
using SolneNia;
using SolneNia.Shared;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Tuning;
using SolneNia.ViewModels.Warehouse;

namespace BRADATO
{
    [Register("WarehouseResourceEditorViewController")]
    public class WarehouseResourceEditorViewController : NSViewController, IWarehouseSourceEditorDelegate
    {
        public WarehouseResourceEditorViewController(IntPtr handle) : base(handle)
        {
            
        }

        public WarehouseViewController MainWarehouse
        {
            get
            {
                return ParentViewController as WarehouseViewController;
            }
        }

        PropertyGridOutlineViewController propertyGridViewController;
        /// <summary>
        /// Cached after the first lookup that finds a child grid; a null result is not cached, so
        /// later reads look again.
        /// </summary>
        public PropertyGridOutlineViewController PropertyGridViewController
        {
            get
            {
                if(propertyGridViewController == null)
                {
                    propertyGridViewController = ChildViewControllers.OfType<PropertyGridOutlineViewController>().FirstOrDefault();
                }
                return propertyGridViewController;
            }
        }

        WarehouseResourceViewModelBase selected_resource;
        public WarehouseResourceViewModelBase SelectedResource
        {
            get
            {
                return selected_resource;
            }
            set
            {
                // Setting the same resource again returns early, so the handler is never attached
                // twice.
                if (selected_resource == value)
                {
                    return;
                }
                // The previous resource is detached before the field changes, so its later events
                // no longer reach this view.
                if(selected_resource != null)
                {
                    selected_resource.PropertyChanged -= Selected_Resource_PropertyChanged;
                }
                
                selected_resource = value;
                if(selected_resource != null)
                {
                    // The queued refresh reads SelectedResource when it runs, so if the selection
                    // changes again first, it shows the newest resource. The subscription below is
                    // made at once, before the refresh runs.
                    BeginInvokeOnMainThread(() =>
                    {
                        Tabs.Hidden = false;
                        OnResourceChanged();
                        UpdateTabs();
                    });
                    selected_resource.PropertyChanged += Selected_Resource_PropertyChanged;
                }
                else
                {
                    BeginInvokeOnMainThread(() =>
                    {
                        Tabs.Hidden = true;
                    });
                }    
            }
        }

        /// <summary>
        /// Only Image and Data changes trigger work, and each is marshalled to the main thread
        /// before it touches views.
        /// </summary>
        private void Selected_Resource_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(WarehouseResourceViewModelBase.Image):
                    BeginInvokeOnMainThread(() =>
                    {
                        OnImageChanged();
                    });
                    break;
                case nameof(WarehouseResourceViewModelBase.Data):
                    BeginInvokeOnMainThread(() =>
                    {
                        OnDataChanged();
                    });
                    break;
            }
        }

        public void OnImageChanged()
        {
            var resource = SelectedResource;
            if (resource == null)
            {
                return;
            }

            // The old images are disposed before they are replaced; a null Image leaves the
            // preview empty.
            ImagePreview.Image?.Dispose();
            MaskPreview.Image?.Dispose();
            ImagePreview.Image = resource.Image?.ToNSImage();
            // The mask view is shown only for mask images and is cleared otherwise.
            if(resource.IsMaskImage)
            {
                MaskPreview.Hidden = false;
                MaskPreview.Image = resource.MaskImage?.ToNSImage();
            }
            else
            {
                MaskPreview.Hidden = true;
                MaskPreview.Image = null;
            }
        }

        /// <summary>
        /// Runs the image and data refreshes together when a new resource is selected.
        /// </summary>
        protected void OnResourceChanged()
        {
            OnImageChanged();
            OnDataChanged();
        }

        public void OnDataChanged()
        {
            var resource = SelectedResource;
            if (resource == null)
            {
                return;
            }
            PackedResource pr = resource.Data;
            // The grid gets the packed data object itself, so edits there act on the same object
            // the source editors write to.
            PropertyGridViewController.SelectedObject = pr;

            // Text resources show their raw text in plain mode. Any other data shows JSON, and a
            // null Data gives an empty string.
            TextResource textResource = pr as TextResource;
            if(textResource != null)
            {
                TextPreviewEditor.Language = WarehouseSourceLanguage.plain;
                var text = textResource != null ? textResource.Text : null;
                TextPreviewEditor.Text = resource == null ? string.Empty : (text == null ? string.Empty : text);
            }
            else
            {
                TextPreviewEditor.Language = WarehouseSourceLanguage.json;
                TextPreviewEditor.Text = resource == null ? string.Empty : (pr == null ? string.Empty : pr.Json);
            }

            // XML data also fills the XML editor and points the local tunings panel at the
            // resource.
            if (pr is XmlResource)
            {
                XmlResource resxml = (XmlResource)pr;
                XmlSourceEditor.Language = WarehouseSourceLanguage.xml;
                XmlSourceEditor.Text = resxml.XmlText;
                LocalTuningsPanelController.ViewModel = resource;
            }


            if(pr is IMesh)
            {
                IMesh mesh = pr as IMesh;

                // Every existing root child is removed first, so the scene holds only the new
                // mesh; ToArray copies the list so that removing nodes does not disturb the loop.
                foreach(var n in ModelViewerSurface.Scene.RootNode.ChildNodes.ToArray())
                {
                    n.RemoveFromParentNode();
                }
                // The mesh is drawn with a checkerboard texture as its only material.
                SceneKit.SCNMaterial dummy = SceneKit.SCNMaterial.Create();
                dummy.Diffuse.ContentImage = NSImage.ImageNamed("checkers.png");
                var meshNode = SKUtil.NodeFromIMesh(mesh, new SCNMaterial[] { dummy });
                ModelViewerSurface.Scene.RootNode.Add(meshNode);
            }
        }

        void Localization_LanguageChanged(object sender, EventArgs e)
        {
            // Label updates are queued to the main thread before they touch the tab items.
            BeginInvokeOnMainThread(() =>
            {
                UpdateLabels();
            });
        }

        /// <summary>
        /// Created in code by UpdateLabels rather than connected as an outlet.
        /// </summary>
        public SceneKit.SCNView ModelViewerSurface { get; set; }

        public void UpdateLabels()
        {
            Tab3D.Label = SolneNia.Resources.Strings.warehouse_tab_3d_preview;
            TabData.Label = SolneNia.Resources.Strings.warehouse_tab_data;
            TabText.Label = SolneNia.Resources.Strings.warehouse_tab_text;
            TabImage.Label = SolneNia.Resources.Strings.warehouse_tab_image;
            LocalTuningsLabel.StringValue = SolneNia.Resources.Strings.warehouse_local_tunings;
            
            // The 3D view is created here once, sized to Preview3DView and resizing with it.
            // ViewDidLoad calls this method before Init3D, so the surface exists when Init3D runs.
            if (ModelViewerSurface == null)
            {
                ModelViewerSurface = new SCNView(Preview3DView.Frame);
                ModelViewerSurface.AutoresizingMask = NSViewResizingMask.HeightSizable | NSViewResizingMask.WidthSizable;
                Preview3DView.AddSubview(ModelViewerSurface);
            }
        }

        /// <summary>
        /// Set in ViewWillAppear by matching each child editor's view against the two containers.
        /// </summary>
        public WarehouseSourceEditorViewController TextPreviewEditor { get; set; }
        public WarehouseSourceEditorViewController XmlSourceEditor { get; set; }

        [Outlet]
        private NSView DataView { get; set; }

        [Outlet]
        private NSImageView ImagePreview { get; set; }

        [Outlet]
        private NSTextField LocalTuningsLabel { get; set; }

        [Outlet]
        private NSView LocalTuningsPanel { get; set; }

        [Outlet]
        private NSButton LocalTuningsToggle { get; set; }

        [Outlet]
        private NSImageView MaskPreview { get; set; }

        [Outlet]
        private NSView Preview3DView { get; set; }

        [Outlet]
        private NSTabViewItem Tab3D { get; set; }

        [Outlet]
        private NSTabViewItem TabData { get; set; }

        [Outlet]
        private NSTabViewItem TabImage { get; set; }

        [Outlet]
        private NSTabView Tabs { get; set; }

        [Outlet]
        private NSTabViewItem TabText { get; set; }

        [Outlet]
        private NSTabViewItem TabXml { get; set; }

        [Outlet]
        private NSView text_container { get; set; }

        [Outlet]
        private NSView xml_container { get; set; }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            UpdateLabels();

            ImagePreview.ImageScaling = NSImageScale.ProportionallyDown;
            ImagePreview.AutoresizingMask = NSViewResizingMask.HeightSizable | NSViewResizingMask.WidthSizable;

            // Tabs stay hidden until a resource is selected.
            Tabs.Hidden = true;

            Init3D();
        }



        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            // Subscriptions made here are removed in ViewDidDisappear, which keeps them paired
            // across repeated appearances.
            Localization.LanguageChanged += Localization_LanguageChanged;

            foreach (var controller in ChildViewControllers.OfType<WarehouseSourceEditorViewController>())
            {
                // An editor is told apart by which container holds its view; it then becomes the
                // text or XML editor and reports its edits back to this controller.
                if (text_container.Subviews.Contains(controller.View))
                {
                    TextPreviewEditor = controller;
                    TextPreviewEditor.Delegate = this;
                }
                if (xml_container.Subviews.Contains(controller.View))
                {
                    XmlSourceEditor = controller;
                    XmlSourceEditor.Delegate = this;
                }
            }

            LocalTuningsToggle.Activated += LocalTuningsToggle_Activated;
            LocalTuningsLabel.Activated += LocalTuningsLabel_Activated;
        }

        private void LocalTuningsLabel_Activated(object sender, EventArgs e)
        {
            // Clicking the label flips the toggle's state.
            LocalTuningsToggle.State = LocalTuningsToggle.State == NSCellStateValue.Off ? NSCellStateValue.On : NSCellStateValue.Off;
        }

        public WarehouseLocalTuningsViewController LocalTuningsPanelController
        {
            get
            {
                // Looked up on every access; the result is not cached.
                return this.EnumerateChildViewControllers().OfType<WarehouseLocalTuningsViewController>().FirstOrDefault();
            }
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();

            Localization.LanguageChanged -= Localization_LanguageChanged;
            LocalTuningsToggle.Activated -= LocalTuningsToggle_Activated;
            LocalTuningsLabel.Activated -= LocalTuningsLabel_Activated;
        }

        private void LocalTuningsToggle_Activated(object sender, EventArgs e)
        {
            // The tunings panel is visible while the toggle is On.
            LocalTuningsPanel.Hidden = LocalTuningsToggle.State == NSCellStateValue.Off;
        }

        private void Init3D()
        {
            SKUtil.Init3D(ModelViewerSurface);
        }

        /// <summary>
        /// Optional tabs are inserted at index 0 and selected when they become needed, and removed
        /// when they are not. If image, mesh and XML all apply to a fresh resource, the inserts run
        /// Image, then 3D, then XML, so the order becomes XML, 3D, Image, and XML ends up selected.
        /// Data and Text are appended last whenever they are missing.
        /// </summary>
        private void UpdateTabs()
        {
            Tabs.Hidden = false;
            var resource = SelectedResource;
            if (resource == null)
            {
                return;
            }

            PackedResource pr = resource.Data;

            if (resource.IsImagePreview)
            {
                // A tab that is already present is left in place and not reselected, so the
                // current tab choice survives between resources of the same kind.
                if (!Tabs.Items.Contains(TabImage))
                {
                    Tabs.Insert(TabImage, 0);
                    Tabs.Select(TabImage);
                }
            }
            else
            {
                if (Tabs.Items.Contains(TabImage))
                {
                    Tabs.Remove(TabImage);
                }
            }

            if (resource.IsMesh)
            {
                if (!Tabs.Items.Contains(Tab3D))
                {
                    Tabs.Insert(Tab3D, 0);
                    Tabs.Select(Tab3D);
                }
            }
            else
            {
                if (Tabs.Items.Contains(Tab3D))
                {
                    Tabs.Remove(Tab3D);
                }
            }

            if(resource.IsXml)
            {
                if (!Tabs.Items.Contains(TabXml))
                {
                    Tabs.Insert(TabXml, 0);
                    Tabs.Select(TabXml);
                }
            }
            else
            {
                if (Tabs.Items.Contains(TabXml))
                {
                    Tabs.Remove(TabXml);
                }
            }

            if (!Tabs.Items.Contains(TabData))
            {
                Tabs.Add(TabData);
            }
            if (!Tabs.Items.Contains(TabText))
            {
                Tabs.Add(TabText);
            }
        }



        /// <summary>
        /// Clearing the selection after base disposal detaches the resource's PropertyChanged
        /// handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            SelectedResource = null;
        }

        /// <summary>
        /// Routes an edit by which editor sent it; if the data is not of the matching type, the
        /// text is dropped.
        /// </summary>
        public void OnSourceUpdated(object sender, string source)
        {
            if(sender == XmlSourceEditor)
            {
                var resource = SelectedResource.Data as XmlResource;
                if(resource != null)
                {
                    resource.XmlText = source;
                }
            }
            if(sender == TextPreviewEditor)
            {
                var resource = SelectedResource.Data as TextResource;
				if (resource != null)
				{
                    resource.Text = source;
                }
            }
        }

        /// <summary>
        /// Disposes each listed outlet and clears it; the null checks let repeated calls pass over
        /// outlets that are already released.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (DataView != null)
            {
                DataView.Dispose();
                DataView = null;
            }
            if (ImagePreview != null)
            {
                ImagePreview.Dispose();
                ImagePreview = null;
            }
            if (MaskPreview != null)
            {
                MaskPreview.Dispose();
                MaskPreview = null;
            }
            if (Preview3DView != null)
            {
                Preview3DView.Dispose();
                Preview3DView = null;
            }
            if (Tab3D != null)
            {
                Tab3D.Dispose();
                Tab3D = null;
            }
            if (TabData != null)
            {
                TabData.Dispose();
                TabData = null;
            }
            if (TabImage != null)
            {
                TabImage.Dispose();
                TabImage = null;
            }
            if (Tabs != null)
            {
                Tabs.Dispose();
                Tabs = null;
            }
            if (TabText != null)
            {
                TabText.Dispose();
                TabText = null;
            }
            if (TabXml != null)
            {
                TabXml.Dispose();
                TabXml = null;
            }
            if (text_container != null)
            {
                text_container.Dispose();
                text_container = null;
            }
            if (xml_container != null)
            {
                xml_container.Dispose();
                xml_container = null;
            }
            if (LocalTuningsLabel != null)
            {
                LocalTuningsLabel.Dispose();
                LocalTuningsLabel = null;
            }
            if (LocalTuningsToggle != null)
            {
                LocalTuningsToggle.Dispose();
                LocalTuningsToggle = null;
            }
            if (LocalTuningsPanel != null)
            {
                LocalTuningsPanel.Dispose();
                LocalTuningsPanel = null;
            }
        }
    }
}
