/*
 * Hosts a game content browser window. A storyboard segue installs a factory for one of three
 * preview view models; the controller builds its view model from that factory when first shown and
 * hands the same view model to its item grid and filter child controllers. It watches the view
 * model's Preview and Warehouse properties and swaps matching child controllers into the preview
 * and warehouse container views. The window title comes from localized strings chosen by view
 * model type and is refreshed on language changes while the view is shown. If no ViewModel was set
 * directly, the segue must set VMFactory before the view appears.
 */
using System;
using System.Linq;
using AppKit;
using Foundation;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.Resources;
using BRADATO.UI.Core;
using SolneNia.ViewModels.CAS;

namespace SolneNia
{
    /// <summary>
    /// Registered under this name so the storyboard can create it from its native handle.
    /// </summary>
    [Register("GameContentBrowserViewController")]
    public class GameContentBrowserViewController : NSViewController
    {
        [Outlet] NSView filter_container { get; set; }

        [Outlet] NSView preview_container { get; set; }

        [Outlet] NSView thumbnail_container { get; set; }

        [Outlet] NSView warehouse_container { get; set; }

        private IAssetPreviewViewModel viewModel;

        /// <summary>
        /// Receives this controller and returns the view model. ViewWillAppear calls it only while
        /// ViewModel is null, so it runs again only if the view model is cleared.
        /// </summary>
        public Func<NSViewController, IAssetPreviewViewModel> VMFactory { get; set; }

        /// <summary>
        /// The setter moves the PropertyChanged handler from the old view model to the new one, so
        /// only the current view model can swap the child controllers.
        /// </summary>
        public IAssetPreviewViewModel ViewModel
        {
            get
            {
                return viewModel;
            }
            set
            {
                if ( viewModel != null )
                {
                    viewModel.PropertyChanged -= ViewModel_PropertyChanged;
                }
                viewModel = value;
                if ( viewModel != null )
                {
                    viewModel.PropertyChanged += ViewModel_PropertyChanged;
                }
            }
        }

        // Called when created from unmanaged code
        public GameContentBrowserViewController(IntPtr handle) : base(handle) { }

        public override void ViewWillAppear()
        {
            // The segue's Title is shown first and Translate then replaces it. For a view model
            // type that Translate does not match, the window title becomes empty.
            View.Window.Title = Title;
            if ( ViewModel == null )
            {
                ViewModel = VMFactory( this );
            }
            // Both children are found through ChildViewControllers, so they must already be
            // embedded when this runs.
            AssetPickerItemViewController.ViewModel = ViewModel;
            AssetPickerFilterViewController.ViewModel = ViewModel;
            // Subscribed here and removed in ViewDidDisappear, so the title follows language
            // changes only while the view is shown.
            Localization.LanguageChanged += Localization_LanguageChanged;
            Translate();
            base.ViewWillAppear();
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();
            Localization.LanguageChanged -= Localization_LanguageChanged;
        }

        private void Localization_LanguageChanged( object sender, EventArgs e )
        {
            Translate();
        }

        private void Translate()
        {
            // Picks a prefix by view model type and appends the clone filter text after a space.
            // For example, a CAS preview view model gives the CAS create string, a space, then the
            // clone filter string. Any other type gives an empty string and no suffix.
            var string_to_append = ViewModel switch {
                CASPickerPreviewViewModel _ => SolneNia.Resources.Strings.main_create_cas,
                ObjectPickerPreviewViewModel _ => Strings.main_create_object,
                BuildPickerPreviewViewModel _ => Strings.tag_build,
                _ => string.Empty,
            };
            if(string_to_append != string.Empty )
            {
                string_to_append = string_to_append + " " + Strings.clone_filter_content;
            }
            View.Window.Title = string_to_append;
        }

        /// <summary>
        /// Swaps child controllers when Preview or Warehouse changes. A null value detaches the
        /// current child, and any other property is ignored.
        /// </summary>
        private void ViewModel_PropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e )
        {
            switch ( e.PropertyName )
            {
                case nameof( ViewModel.Preview ):
                    if ( ViewModel.Preview != null )
                    {
                        // A CASPrototype selection gets the CAS studio's Preview scene, and
                        // anything else gets the buy-build studio's. The as-cast yields null if
                        // the scene's controller does not implement IStudioViewController.
                        var preview = ViewModel.SelectedItem is CASPrototype cas_p
                                        ? BRADATOStoryboard.CASStudio.InstantiateControllerWithIdentifier( "Preview" ) as IStudioViewController
                                        : BRADATOStoryboard.BuyBuildStudio.InstantiateControllerWithIdentifier( "Preview" ) as IStudioViewController;
                        preview.ViewModel = ViewModel.Preview;
                        StudioViewController = preview;
                    }
                    else
                    {
                        StudioViewController = null;
                    }
                    break;

                case nameof( ViewModel.Warehouse ):

                    if ( ViewModel.Warehouse != null )
                    {
                        var vc = (BRADATO.WarehouseViewController)BRADATOStoryboard.Warehouse.InstantiateControllerWithIdentifier( "Warehouse" );
                        // The warehouse view model is marked read-only before the controller
                        // receives it.
                        ViewModel.Warehouse.ReadOnly = true;
                        vc.ViewModel = ViewModel.Warehouse;
                        WarehouseViewController = vc;
                    }
                    else
                    {
                        WarehouseViewController = null;
                    }
                    break;

                default:
                    break;
            }
        }

        private BRADATO.WarehouseViewController warehouseViewController;

        /// <summary>
        /// The setter hands the backing field by ref to AttachVC on the container, so only that
        /// call updates the field. If the outlet is null, the assignment is dropped and the getter
        /// keeps returning the old controller.
        /// </summary>
        public BRADATO.WarehouseViewController WarehouseViewController
        {
            get { return warehouseViewController; }
            set { warehouse_container?.AttachVC( value, ref warehouseViewController ); }
        }

        private AssetPickerFilterViewController assetPickerFilterViewController;

        /// <summary>
        /// Looked up by type among the child controllers and cached. While no such child exists, it
        /// stays null and the lookup is repeated on each read.
        /// </summary>
        public AssetPickerFilterViewController AssetPickerFilterViewController
        {
            get
            {
                if ( assetPickerFilterViewController == null )
                {
                    assetPickerFilterViewController = ChildViewControllers.OfType<AssetPickerFilterViewController>().FirstOrDefault();
                }

                return assetPickerFilterViewController;
            }
        }

        private AssetPickerItemViewController assetPickerItemViewController;

        public AssetPickerItemViewController AssetPickerItemViewController
        {
            get
            {
                if ( assetPickerItemViewController == null )
                {
                    assetPickerItemViewController = ChildViewControllers.OfType<AssetPickerItemViewController>().FirstOrDefault();
                }

                return assetPickerItemViewController;
            }
        }

        private IStudioViewController studioViewController;

        /// <summary>
        /// Set the same way as WarehouseViewController, but through the preview container.
        /// </summary>
        public IStudioViewController StudioViewController
        {
            get { return studioViewController; }
            set { preview_container?.AttachVC<IStudioViewController>( value, ref studioViewController ); }
        }

        /// <summary>
        /// Disposes each container outlet's native wrapper and clears it. After this the two attach
        /// setters do nothing, because their containers are null.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if ( filter_container != null )
            {
                filter_container.Dispose();
                filter_container = null;
            }

            if ( preview_container != null )
            {
                preview_container.Dispose();
                preview_container = null;
            }

            if ( warehouse_container != null )
            {
                warehouse_container.Dispose();
                warehouse_container = null;
            }

            if ( thumbnail_container != null )
            {
                thumbnail_container.Dispose();
                thumbnail_container = null;
            }
        }
    }

    /// <summary>
    /// Configures a browser controller that is reached as the content of a window controller,
    /// before the normal presentation runs. The constructors only forward to the base class for the
    /// runtime's different creation paths.
    /// </summary>
    [Register( "GameContentSegue" )]
    public class GameContentSegue : NSStoryboardSegue
    {
        public GameContentSegue() { }

        public GameContentSegue( string identifier, NSObject sourceController, NSObject destinationController )
            : base( identifier, sourceController, destinationController )
        { }

        protected GameContentSegue( NSObjectFlag t )
            : base( t )
        { }

        protected internal GameContentSegue( IntPtr handle )
            : base( handle )
        { }

        /// <summary>
        /// Each factory reads the current item list from the matching section of the home window's
        /// view model. The caller's window is cast to BRADATOWindow, which yields null for any
        /// other window type.
        /// </summary>
        private static IAssetPreviewViewModel CreateBuildPicker( NSViewController n )
        {
            var items = AppModel.Instance.HomeWindow.ViewModel.Build.BuildItemList().ToArray();
            return new BuildPickerPreviewViewModel( n.View.Window as BRADATOWindow, items );
        }

        private static IAssetPreviewViewModel CreateObjPicker( NSViewController n )
        {
            var items = AppModel.Instance.HomeWindow.ViewModel.Objects.BuildItemList().ToArray();
            return new ObjectPickerPreviewViewModel( n.View.Window as BRADATOWindow, items );
        }

        private static IAssetPreviewViewModel CreateCASPicker( NSViewController n )
        {
            var items = AppModel.Instance.HomeWindow.ViewModel.CAS.BuildItemList().ToArray();
            return new CASPickerPreviewViewModel( n.View.Window as BRADATOWindow, items, null );
        }

        /// <summary>
        /// Acts only when the destination is a window controller whose content is the browser. An
        /// unrecognized identifier leaves VMFactory and Title unset, and base.Perform runs in every
        /// case.
        /// </summary>
        public override void Perform()
        {
            if ( DestinationController is NSWindowController wc &&
                 wc.ContentViewController is GameContentBrowserViewController vc )
            {
                switch ( Identifier )
                {
                    case "CASGameContentSegue":
                        vc.VMFactory = CreateCASPicker;
                        vc.Title = "CAS Game Content";
                        break;

                    case "ObjectGameContentSegue":
                        vc.VMFactory = CreateObjPicker;
                        vc.Title = "Object Game Content";
                        break;

                    case "BuildGameContentSegue":
                        vc.VMFactory = CreateBuildPicker;
                        vc.Title = "Build Game Content";
                        break;
                }
            }

            base.Perform();
        }
    }
}
