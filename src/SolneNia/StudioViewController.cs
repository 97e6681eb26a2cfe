/*
 * Base for the studio screens: it holds a swatch-bearing view model, pushes its selected swatch
 * and level of detail into child view controllers, and shows a SceneKit preview. ViewWillAppear
 * takes the view model from the window's package document when none is set, then pushes swatch and
 * LOD. ViewDidAppear finds the child model viewer, adds PreviewNode to its scene and runs the
 * preview. A later SelectedSwatch change on the view model repeats the push and the preview run.
 * Subclasses fill PreviewNode in RunModelViewer and set tab labels in UpdateLabels.
 */
using System;
using Foundation;
using AppKit;
using SceneKit;
using System.ComponentModel;
using SolneNia.ViewModels.Generic;
using Serilog;
using BRADATO;
using System.Linq;
using SolneNia.Shared;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.Resources;
using SolneNia.ViewModels;
using System.Runtime.CompilerServices;
using System.Reactive.Threading.Tasks;
using Bitmap = System.Drawing.Bitmap;
using ObjCRuntime;

namespace SolneNia
{
    public abstract class StudioViewController<TCustomContentViewModel> : NSViewController,
        IStudioViewController where TCustomContentViewModel : CatalogSims4CustomContent
    {


        TCustomContentViewModel viewModel;

        public TCustomContentViewModel ViewModel {
            get => viewModel;
            // Moves the PropertyChanged handler from the old view model to the new one, so a
            // replaced model stops driving this controller; OnViewModelChanged runs on every
            // assignment.
            set {
                if (viewModel != null)
                    viewModel.PropertyChanged -= ViewModel_PropertyChanged;

                viewModel = value;

                if (viewModel != null)
                    viewModel.PropertyChanged += ViewModel_PropertyChanged;

                OnViewModelChanged ();
            }
        }


        protected virtual void OnViewModelChanged ()
        {
        }

        public StudioViewController (IntPtr handle) : base (handle)
        {

        }

        protected virtual void ViewModel_PropertyChanged (object sender, PropertyChangedEventArgs e)
        {
            // A new SelectedSwatch re-pushes the swatch and rebuilds the preview, and any
            // exception goes to ShowException instead of escaping the event; a new SelectedLod
            // goes to every direct ILodViewController child.
            switch (e.PropertyName) {
            case nameof (CatalogSims4CustomContent.SelectedSwatch):
                try {
                    SetSwatch ();
                    RunModelViewer ();
                } catch (Exception x) {
                    BRADATOWindow.ShowException (x);
                }

                break;
            case nameof (IHasLevelOfDetail.SelectedLod):
                SetLOD ();
                break;
            }
        }

        private void SetLOD ()
        {
            if (ViewModel is IHasLevelOfDetail) {
                var lodv = ((IHasLevelOfDetail) ViewModel);

                foreach (var c in this.ChildViewControllers.OfType<ILodViewController> ()) {
                    c.LevelOfDetail = lodv.SelectedLod;
                }
            }
        }

        protected virtual void Localization_LanguageChanged (object sender, EventArgs e)
        {
            UpdateLabels ();
        }

        protected virtual void UpdateLabels ()
        {

        }

        public override void ViewWillAppear ()
        {
            base.ViewWillAppear ();

            // The cast requires the window to be a BRADATO.UI.Core.BRADATOWindow and its
            // document's StudioViewModel to be of this controller's view model type.
            if (ViewModel == null) {
                ViewModel = (TCustomContentViewModel) ((BRADATO.UI.Core.BRADATOWindow) BRADATOWindow).PackageDocument.ViewModel.StudioViewModel;
            }

            try {
                SetSwatch ();
                SetLOD ();
            } catch (Exception x) {
                BRADATOWindow.ShowException (x);
            }

            // Subscribed here and removed in ViewWillDisappear, so labels follow the language only
            // while visible; UpdateLabels runs now to catch changes made while hidden.
            Localization.LanguageChanged += Localization_LanguageChanged;
            UpdateLabels ();
        }

        public override void ViewWillDisappear ()
        {
            base.ViewWillDisappear ();

            Localization.LanguageChanged -= Localization_LanguageChanged;
        }

        public override void ViewDidAppear ()
        {
            base.ViewDidAppear ();

            // Setup happens on the first appearance only; PreviewNode, which RunModelViewer needs,
            // exists only after it.
            if (ModelViewer == null) {
                InitModelViewer ();
            }

            try {
                RunModelViewer ();
            } catch (Exception x) {
                BRADATOWindow.ShowException (x);
            }
        }



        #region Model Viewer
        // when a new model is loaded, we want to swap out the preview model without changing any parent transforms to preserve
        // the rotation the user has rotated it to 
        protected virtual void RunModelViewer ()
        {
            // Overrides call this first and then add their own nodes, so each run replaces the
            // previous preview instead of stacking on it.
            ClearPreview ();
        }
        // clear selected model
        protected virtual void ClearPreview ()
        {
            // Only the children are removed; PreviewNode itself stays in the scene, so transforms
            // above it are kept.
            foreach (var v in PreviewNode.ChildNodes.ToArray ()) {
                v.RemoveFromParentNode ();
            }
        }

        Sims4SwatchContent selected_swatch;

        public Sims4SwatchContent SelectedSwatch {
            get => selected_swatch;
            set {
                if (selected_swatch == value)
                    return;
                if (selected_swatch != null) {
                    selected_swatch.PropertyChanged -= Selected_Swatch_OnPropertyChanged;
                }

                selected_swatch = value;

                if (selected_swatch != null) {
                    selected_swatch.PropertyChanged += Selected_Swatch_OnPropertyChanged;
                }
            }
        }

        protected virtual void Selected_Swatch_OnPropertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        IWindow bradatoWindow;
        public virtual IWindow BRADATOWindow {
            get {
                // The window is cached only once the view is in a window implementing IWindow;
                // before that, each call falls back to the home window without caching, so a later
                // call can still find the real one.
                if (bradatoWindow == null) {
                    bradatoWindow = this.View.Window as IWindow;
                }
                return bradatoWindow ?? AppModel.Instance.HomeWindow;
            }
        }

        public BRADATOSceneKitView ModelViewerSurface {
            get {
                return ModelViewer?.Scene;
            }
        }

        public ModelViewerViewController ModelViewer { get; set; }

        public override void ViewDidLoad ()
        {
            base.ViewDidLoad ();
        }

        protected virtual void InitModelViewer ()
        {
            // First throws InvalidOperationException when no direct child is a
            // ModelViewerViewController.
            ModelViewer = this.ChildViewControllers.OfType<ModelViewerViewController> ().First ();
            ModelViewerSurface.HandleHitTest = OnHitTest;
            ModelViewerSurface.ShouldHitTest = ShouldHitTest;
            PreviewNode = new SCNNode ();
            ModelViewerSurface.Scene.RootNode.Add (PreviewNode);
        }

        public SCNNode PreviewNode { get; set; }
        #endregion

        #region Model Viewer Hit Test
        public virtual bool ShouldHitTest ()
        {
            return false;
        }

        public virtual void OnHitTest (SCNHitTestResult [] hits, NSEvent evt)
        {
            // This controller gets the hits first if it implements IStudioHitTest, then each
            // controller from EnumerateChildViewControllers that does.
            if (this is IStudioHitTest sh)
                sh.HandleHitTest (hits, evt);

            foreach (var x in this.EnumerateChildViewControllers ().OfType<IStudioHitTest> ()) {
                x.HandleHitTest (hits, evt);
            }
        }
        #endregion

        protected virtual void ClearSwatch ()
        {
            foreach (var v in this.ChildViewControllers.OfType<ISwatchViewController> ()) {
                v.Swatch = null;
            }

            SelectedSwatch = null;

        }

        protected virtual void SetSwatch ()
        {
            // Needs a non-null ViewModel; a swatch editor child gets the whole view model cast to
            // ISwatchCollection, and SelectedSwatch is set last, which moves the swatch
            // subscription.
            foreach (var v in this.ChildViewControllers.OfType<ISwatchViewController> ().ToArray ()) {
                v.Swatch = ViewModel.SelectedSwatch;
            }

            if (SwatchEditorViewController != null)
                SwatchEditorViewController.ViewModel = (ISwatchCollection) ViewModel;

            SelectedSwatch = ViewModel.SelectedSwatch;
        }

        public SwatchEditorViewController SwatchEditorViewController {
            get {
                return this.ChildViewControllers.OfType<SwatchEditorViewController> ().FirstOrDefault ();
            }
        }

        #region IStudioViewController

        IStudioView IStudioViewController.ViewModel {
            get => (IStudioView) ViewModel;
            set => ViewModel = (TCustomContentViewModel) value;
        }
        #endregion
    }
}
