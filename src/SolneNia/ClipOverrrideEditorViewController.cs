/*
 * Edits a clip override in an animation pack: it mirrors the view model's selected animation, rig
 * options and export mode into the import/export buttons, a rig pop-up button and a segmented
 * control, and writes the user's choices back. The ViewModel setter moves the PropertyChanged
 * subscription from the old view model to the new one, and its SelectedAnimation changes are
 * forwarded to the main thread and into the SelectedAnimation setter, which rebinds the import and
 * export buttons. Control handlers are attached in ViewWillAppear and removed in
 * ViewWillDisappear, and ViewWillAppear reads ViewModel directly, so a view model must be assigned
 * before the view appears. The clip extractor segue runs only in Game export mode and hands
 * ExportEAClipView to the destination controller.
 */
using Foundation;
using System;
using System.Linq;
using AppKit;
using SolneNia.ViewModels.Animation;
using System.ComponentModel;
using SolneNia.Shared;

namespace SolneNia
{
    [Register("ClipOverrrideEditorViewController")]
    public partial class ClipOverrrideEditorViewController : NSViewController, IShowEAClipExtractorViewController, IStudioViewController
    {
        #region fields  
        private AnimationPackCustomContent viewModel;
        private AnimationContent selectedAnimation;
        #endregion

        #region consturctors 
        #region constructors
        public ClipOverrrideEditorViewController(IntPtr handle) : base(handle)
        {
        }
        #endregion
        #endregion

        #region properties

        public ExportEAClipView ExportEAClipView { get; set; }
        #endregion

        public override bool ShouldPerformSegue(string identifier, NSObject sender)
        {
            // Any other segue is always allowed; the extractor segue is blocked unless ExportMode
            // is Game, e.g. Sim mode returns false and the dialog never opens.
            return identifier != ClipExtractorSegue || this.ViewModel.ExportMode == AnimationExportMode.Game;
        }
        public override void PrepareForSegue(NSStoryboardSegue segue, NSObject sender)
        {
            base.PrepareForSegue(segue, sender);

            if (segue.Identifier == ClipExtractorSegue)
            {
                // The cast assumes the storyboard wires this segue to an
                // ExportEAClipViewController; any other destination throws InvalidCastException.
                ExportEAClipViewController vc = (ExportEAClipViewController)segue.DestinationController;
                vc.ViewModel = ExportEAClipView;
            }
        }

        #region properties 
        public AnimationPackCustomContent ViewModel
        {
            get => viewModel;
            set
            {
                // Returning early on the same instance keeps the handler from being removed and
                // re-added for no change.
                if (viewModel == value)
                    return;

                // The old view model is unhooked before the field is replaced, so it cannot keep
                // calling into this controller.
                if (viewModel != null)
                    this.ViewModel.PropertyChanged -= this.ViewModel_PropertyChanged;

                viewModel = value;

                if (viewModel != null)
                    this.ViewModel.PropertyChanged += this.ViewModel_PropertyChanged;
            }
        }

        public string ClipExtractorSegue => "ShowClipOverrideExtractorDialogSegue";
        #endregion

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // Removing the storyboard's placeholder items leaves ItemCount at 0, which makes the
            // first ViewWillAppear fill the list from RigOptions.
            this.RigSelectButton.RemoveAllItems();
        }

        #region localization 
        public void TranslateView()
        {

        }

        private void Localization_LanguageChanged(object sender, EventArgs e)
        {
            this.InvokeOnMainThread(this.TranslateView);
        }
        #endregion
        #region listeners 
        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            this.SelectedAnimation = this.ViewModel.SelectedAnimation;
            if (this.ViewModel.SelectedRigOption == null)
            {
                // With no rig chosen yet, the first option becomes the default; FirstOrDefault
                // gives null when RigOptions is empty.
                this.ViewModel.SelectedRigOption = this.ViewModel.RigOptions.FirstOrDefault();
            }
            // The pop-up is filled only once, on the first appearance; items are added in
            // RigOptions order, so an index into RigOptions is also an index into the pop-up.
            if (this.RigSelectButton.ItemCount == 0)
            {
                foreach (var rigoption in this.ViewModel.RigOptions)
                {
                    this.RigSelectButton.AddItem(rigoption.Name);
                }

                this.RigSelectButton.SelectItem(this.ViewModel.RigOptions.IndexOf(this.ViewModel.SelectedRigOption));
            }

            // Segment 0 stands for Sim and segment 1 for Game, matching the mapping in
            // ClipExportModeControl_Activated; every mode other than Game shows segment 0.
            this.ClipExportModeControl.SelectedSegment = this.ViewModel.ExportMode == AnimationExportMode.Game ? 1 : 0;

            // Each of these subscriptions is removed again in ViewWillDisappear, so repeated
            // show/hide cycles do not stack handlers.
            this.RigSelectButton.Activated += this.RigSelectButton_Activated;
            this.ClipExportModeControl.Activated += this.ClipExportModeControl_Activated;

            Localization.LanguageChanged += this.Localization_LanguageChanged;

            this.TranslateView();
        }
        public override void ViewWillDisappear()
        {
            base.ViewWillDisappear();

            this.RigSelectButton.Activated -= this.RigSelectButton_Activated;
            this.ClipExportModeControl.Activated -= this.ClipExportModeControl_Activated;


            Localization.LanguageChanged -= this.Localization_LanguageChanged;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(AnimationPackCustomContent.SelectedAnimation))
            {
                // The change may be raised off the main thread, and the setter touches AppKit
                // controls, so the update is queued onto the main thread.
                this.BeginInvokeOnMainThread(() =>
                {
                    this.SelectedAnimation = this.ViewModel.SelectedAnimation;
                });
            }
        }


        private void ClipExportModeControl_Activated(object sender, EventArgs e)
        {
            // Reverse of the mapping in ViewWillAppear: segment 0 gives Sim, and any other segment
            // gives Game.
            this.ViewModel.ExportMode = this.ClipExportModeControl.SelectedSegment == 0 ? AnimationExportMode.Sim : AnimationExportMode.Game;
        }

        private void RigSelectButton_Activated(object sender, EventArgs e)
        {
            // With nothing selected, IndexOfSelectedItem is -1, and ElementAtOrDefault then yields
            // null instead of throwing.
            this.ViewModel.SelectedRigOption = this.ViewModel.RigOptions.ElementAtOrDefault((int)this.RigSelectButton.IndexOfSelectedItem);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                // Going through the property setter also detaches ViewModel_PropertyChanged from
                // the view model.
                this.ViewModel = null;
            }
        }
        #endregion

        public AnimationContent SelectedAnimation
        {
            get => selectedAnimation;
            set
            {
                if (this.selectedAnimation == value)
                    return;

                // The buttons are unbound from the previous animation's commands before being
                // bound to the new one's.
                if (this.selectedAnimation != null)
                {
                    this.ClipExportButton.UnbindCommand();
                    this.ClipImportButton.UnbindCommand();
                }

                this.selectedAnimation = value;

                if (this.selectedAnimation != null)
                {
                    this.ClipImportButton.BindCommand(this.selectedAnimation.ImportAnimation);
                    this.ClipExportButton.BindCommand(this.selectedAnimation.ExportAnimation);

                    // Segment 0 is labelled with the clip's file name, and
                    // SelectedAnimation_PropertyChanged keeps that label current when FileName
                    // changes.
                    this.ClipExportModeControl.SetLabel(this.selectedAnimation.FileName, (nint)0);

                    this.selectedAnimation.PropertyChanged += this.SelectedAnimation_PropertyChanged;
                }
            }
        }

        IStudioView IStudioViewController.ViewModel
        {
            get => this.ViewModel;
            // The cast throws InvalidCastException if a caller passes any IStudioView that is not
            // an AnimationPackCustomContent.
            set => this.ViewModel = (AnimationPackCustomContent)value;
        }

        private void SelectedAnimation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(AnimationContent.FileName))
            {
                this.ClipExportModeControl.SetLabel(this.selectedAnimation.FileName, (nint)0);
            }
        }
    }
}
