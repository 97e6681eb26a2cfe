/*
 * Drives a rig's bone list by acting as the outline view's data source and delegate. The tree is
 * built from ObjectRigViewModel.Bones: a root is a bone whose Parent is its NoneBone, and a bone's
 * children are the bones whose Parent is that bone. Selection runs both ways: outline selection
 * sets IsSelected on every bone, and a SelectedBones change on the model redraws the outline
 * selection, with updating_selection stopping the echo. Clicks in a SceneKit preview reach
 * HandleHitTest and change the selection too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.ComponentModel;
using AppKit;
using Foundation;
using ObjCRuntime;
using CoreGraphics;
using SolneNia.Core;
using SolneNia.Shared.ViewModels.Objects;

namespace SolneNia
{
    [Register("RigEditorViewController")]
    public class RigEditorViewController : NSViewController, INSOutlineViewDelegate, INSOutlineViewDataSource, IStudioHitTest
    {
        private ObjectRigViewModel _viewModel;
        /// <summary>
        /// Set while SelectedBones is being copied into the outline, so that SelectionDidChange
        /// ignores the selection changes made by DeselectAll and SelectRow.
        /// </summary>
        private bool updating_selection;
		private BoneEditorViewController _boneEditor;
        /// <summary>
        /// Keeps the row wrappers alive for as long as the outline may show them, one per bone.
        /// </summary>
        private readonly Dictionary<ObjectBoneViewModel, NSObjectBoneViewModel> _wrappers = new Dictionary<ObjectBoneViewModel, NSObjectBoneViewModel>();

        /// <summary>
        /// Gives the outline the same wrapper object for a bone on every call, so items returned by
        /// GetChild stay stable across reloads, and ItemAtRow, ReloadItem and the Bone comparisons
        /// all see one object per bone.
        /// </summary>
        private NSObjectBoneViewModel Wrap(ObjectBoneViewModel bone)
        {
            if (!_wrappers.TryGetValue(bone, out var wrapper)) {
                wrapper = new NSObjectBoneViewModel(bone);
                _wrappers[bone] = wrapper;
            }
            return wrapper;
        }

		public RigEditorViewController (IntPtr handle) : base (handle)
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // The outline calls the exported methods below through these weak references.
            bone_list.WeakDelegate = this;
            bone_list.WeakDataSource = this;
        }

        public ObjectRigViewModel ViewModel {
            get => _viewModel;
            // Events are moved from the old model to the new one, so a replaced model no longer
            // updates this view. A non-null model then reloads the outline and expands every level
            // from the root.
            set {
                if (_viewModel != null) {
                    ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
                    ViewModel.Bones.CollectionChanged -= Bones_CollectionChanged;
                    ViewModel.BoneChanged -= ViewModel_BoneChanged;
                }
                _viewModel = value;
                if (_viewModel != null) {
                    ViewModel.PropertyChanged += ViewModel_PropertyChanged;
                    ViewModel.Bones.CollectionChanged += Bones_CollectionChanged;
                    ViewModel.BoneChanged += ViewModel_BoneChanged;
                    bone_list.ReloadData();
                    bone_list.ExpandItem(null, true);
                }
            }
        }

        private void ViewModel_BoneChanged(object sender, PropertyChangedEventArgs e)
        {
            // sender is the bone that changed. A new Parent moves the bone in the tree, so the
            // whole outline is rebuilt and the moved bone is selected and scrolled into view
            // again.
            if (e.PropertyName == "Parent") {
                // Most reliable way to update bone hierarchy is to just reload data then expand all.
                bone_list.ReloadData();
                bone_list.ExpandItem(null, true);
				bone_list.DeselectAll(this);
				for (nint i = 0; i < bone_list.RowCount; i++) {
					var bone = bone_list.ItemAtRow(i) as NSObjectBoneViewModel;
					if (bone != null) {
						// == compares references here, because sender is typed object.
						if (bone.Bone == sender) {
							bone_list.SelectRow(i, true);
							bone_list.ScrollRowToVisible(i);
						}
					}
				}
				return;
            }
            // Any other property change reloads only that bone's rows, with their children,
            // because the row's label text and color come from the bone.
            for (nint i = 0; i < bone_list.RowCount; i++) {
                var bone = bone_list.ItemAtRow(i) as NSObjectBoneViewModel;
                if (bone != null) {
                    if (bone.Bone == sender) {
                        bone_list.ReloadItem(bone, true);
                    }
                }
            }
            UpdateBoneStatus();
        }

        private void Bones_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any change to the Bones collection rebuilds the whole tree and then refreshes the
            // status label.
            bone_list.ReloadData();
            UpdateBoneStatus();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName) {
                case "Bones":
					bone_list.ReloadData();
                    bone_list.ExpandItem(null, true);
					break;
                case "SelectedBones":
                    // The rows are redrawn from each bone's IsSelected, and SelectionDidChange
                    // must not write the half-built selection back to the bones meanwhile.
                    updating_selection = true;
					bone_list.DeselectAll(this);
					for (nint i = 0; i < bone_list.RowCount; i++) {
						// The direct cast holds because every row item comes from GetChild, which
						// only returns Wrap results.
						var bone = (NSObjectBoneViewModel)bone_list.ItemAtRow(i);
						if (bone.Bone.IsSelected) {
							bone_list.SelectRow(i, true);
							// Only when exactly one bone is selected is its row scrolled to and
							// handed to the bone editor; otherwise the editor is hidden below.
							if (ViewModel.SelectedBones.Count() == 1) {
								bone_list.ScrollRowToVisible(i);
								BoneEditor.ViewModel = bone.Bone;
							}
						}
					}
                    updating_selection = false;
                    BoneEditor.View.Hidden = ViewModel.SelectedBones.Count() != 1;
                    break;
			}
            UpdateBoneStatus();
        }

        public BoneEditorViewController BoneEditor {
            get {
                // Looked up among the child view controllers on first use; while none is found,
                // the field stays null and the lookup runs again next time.
                if (_boneEditor == null) {
                    _boneEditor = this
                        .EnumerateChildViewControllers()
                        .OfType<BoneEditorViewController>()
                        .FirstOrDefault();
                }
                return _boneEditor;
            }
        }

        [Export("outlineView:numberOfChildrenOfItem:")]
        public nint GetChildrenCount(NSOutlineView outlineView, NSObject item)
        {
            // With no model, the outline is empty.
            if (ViewModel == null) return 0;
            // A null or foreign item stands for the invisible root. Example: bones A (Parent
            // NoneBone), B and C (Parent A) give a root count of 1 and a count of 2 for A.
            if (!(item is NSObjectBoneViewModel bone)) {
                return ViewModel.Bones.Count(x => x.Parent == x.NoneBone);
            }
            return ViewModel.Bones.Where(x => x.Parent == bone.Bone).Count();
        }

        [Export("outlineView:child:ofItem:")]
        public NSObject GetChild (NSOutlineView outlineView, nint childIndex, NSObject item)
        {
            if (!(item is NSObjectBoneViewModel bone)) {
                // Uses the same filters and Bones order as GetChildrenCount, so childIndex picks
                // the bone that the count promised; ElementAt throws if the index is out of range.
                return Wrap(ViewModel.Bones.Where(x => x.Parent == x.NoneBone).ElementAt((int)childIndex));
            }
            return Wrap(ViewModel.Bones.Where(x => x.Parent == bone.Bone).ElementAt((int)childIndex));
        }

        [Export("outlineView:isItemExpandable:")]
        public bool ItemExpandable(NSOutlineView outlineView, NSObject item)
        {
            // The root always reports expandable; a bone does only when some bone names it as
            // Parent.
            if (!(item is NSObjectBoneViewModel bone)) {
                return true;
            }
            return ViewModel.Bones.Where(x => x.Parent == bone.Bone).Any();
        }

        [Export("outlineView:shouldSelectItem:")]
        public bool ShouldSelectItem(NSOutlineView outlineView, NSObject item)
        {
            return true;
        }

        [Export("outlineView:shouldEditTableColumn:item:")]
        public bool ShouldEditTableColumn(NSOutlineView outlineView, NSTableColumn tableColumn, NSObject item)
        {
            return true;
        }

        [Export("outlineView:viewForTableColumn:item:")]
        public NSView GetView (NSOutlineView outlineView, NSTableColumn tableColumn, NSObject item)
        {
            var bone = item as NSObjectBoneViewModel;

            // MakeView reuses views registered under this identifier, so both branches set the
            // color and tooltip to clear whatever a previous bone left.
            NSView view = outlineView.MakeView("BoneLabelCellView", this);
            var label = view as NSTextField;
            if (label != null) {
                // Setup view content
                label.StringValue = bone.Bone.DisplayText ?? string.Empty;
                // Unsupported bones are shown in red, with a tooltip quoting the rig's MAX_BONES
                // limit.
                if (bone.Bone.Unsupported) {
                    label.TextColor = NSColor.Red;
                    label.ToolTip = string.Format("This bone exceeds the {0} bone limit and is not officially supported by the game.", SolneNia.Data.IO.Animation.RigResource.MAX_BONES);
                } else {
                    label.TextColor = NSColor.Text;
                    label.ToolTip = "";
                }
            }
            return view;
        }

        [Export("outlineViewSelectionDidChange:")]
        public void SelectionDidChange(Foundation.NSNotification notification)
        {
            // Ignored while the controller itself is setting the selection.
            if (updating_selection) return;
            // Selected row indexes are mapped to their bones. Then every bone's IsSelected is set:
            // true inside the set and false for the rest.
            var selected = new HashSet<ObjectBoneViewModel>(bone_list.SelectedRows
                .Select(x => bone_list.ItemAtRow((nint)x))
                .OfType<NSObjectBoneViewModel>()
                .Select(x => x.Bone));
            foreach (var bone in ViewModel.Bones) {
                bone.IsSelected = selected.Contains(bone);
            }
        }

        public void HandleHitTest(SceneKit.SCNHitTestResult[] hits, NSEvent evt)
        {
            // When the hits come from BRADATOSceneKitView they are sorted nearest first, so the
            // first hit on a bone decides and later hits are ignored.
            if (hits.Length == 0) { return; }
            // Holding Command toggles the clicked bone. Without it, the bone becomes SelectedBone,
            // or the selection is cleared when it already was, so a second plain click on the same
            // bone deselects it.
            var multiple_selection = (evt.ModifierFlags & NSEventModifierMask.CommandKeyMask) != 0;
            foreach (var hit in hits) {
                // A hit counts when its node's parent is a bone's preview render node; hits on
                // anything else are skipped, and if none match nothing changes.
                var selected_bone = ViewModel.Bones.FirstOrDefault(x => x.Preview.Render == hit.Node.ParentNode);
                if (selected_bone != null) {
                    if (multiple_selection) {
                        selected_bone.IsSelected = !selected_bone.IsSelected;
                    } else {
                        ViewModel.SelectedBone = (selected_bone != ViewModel.SelectedBone)
                            ? selected_bone
                            : null;
                    }
                    return;
                }
            }
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();
            // Undoes the subscriptions made in ViewWillAppear, so handlers are not stacked when
            // the view appears again.
            Localization.LanguageChanged -= Localization_LanguageChanged;
            button_add.Activated -= Button_Add_Activated;
            button_copy.Activated -= Button_Copy_Activated;
            button_delete.Activated -= Button_Delete_Activated;
        }

        void Localization_LanguageChanged(object sender, EventArgs e)
        {
            TranslateView();
        }

        void TranslateView()
        {
            button_add.Title = Resources.Strings.editor_add;
            button_copy.Title = Resources.Strings.warehouse_list_copy;
            button_delete.Title = Resources.Strings.editor_delete;
            button_transform.Title = Resources.Strings.editor_rig_transform;
            // Removing before adding keeps a single handler, since TranslateView runs on every
            // appearance and every language change.
            bone_status_info.Activated -= Bone_status_info_Activated;
            bone_status_info.Activated += Bone_status_info_Activated;
            UpdateBoneStatus();
        }

        void Bone_status_info_Activated(object sender, EventArgs e)
        {
            // Opens a fixed web page about the bone limit in the default browser; the launch error
            // is discarded.
            NSWorkspace.SharedWorkspace.OpenURL(NSUrl.FromString("https://forums.thesims.com/en_US/discussion/969550/bone-limit-for-rig-and-slot-resources"), NSWorkspaceLaunchOptions.Default, new NSDictionary(), out var _);
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();
            Localization.LanguageChanged += Localization_LanguageChanged;
            button_add.Activated += Button_Add_Activated;
            button_copy.Activated += Button_Copy_Activated;
            button_delete.Activated += Button_Delete_Activated;
            TranslateView();
        }

        void Button_Add_Activated(object sender, EventArgs e)
        {
            ViewModel.AddBoneCommand.Execute(null);
        }

        void Button_Copy_Activated(object sender, EventArgs e)
        {
            ViewModel.CopyBoneCommand.Execute(null);
        }

        void Button_Delete_Activated(object sender, EventArgs e)
        {
            ViewModel.DeleteBoneCommand.Execute(null);
        }

        private void UpdateBoneStatus()
        {
            var viewModel = ViewModel;
            // Does nothing until a model is set.
            if (viewModel == null) return;
            var status = viewModel.BoneStatus;
            // Red text and a visible info button flag a rig with unsupported bones; otherwise the
            // button is hidden.
            if (viewModel.HasUnsupportedBones) {
                bone_status_label.TextColor = NSColor.Red;
                bone_status_info.Hidden = false;
            } else {
                bone_status_label.TextColor = NSColor.Text;
                bone_status_info.Hidden = true;
            }
            bone_status_label.StringValue = status;
        }

        public override void PrepareForSegue(NSStoryboardSegue segue, NSObject sender)
        {
            // Only the transform dialog segue is handled, and the dialog receives this
            // controller's rig model, which its OK button acts on.
            if (segue.Identifier == "ShowTransformDialog") {
                base.PrepareForSegue(segue, sender);
                var model = segue.DestinationController as TransformBoneViewController;
                model.ViewModel = ViewModel;
            }
        }

        [Outlet]
        private NSOutlineView bone_list { get; set; }

        [Outlet]
        private NSButton bone_status_info { get; set; }

        [Outlet]
        private NSTextField bone_status_label { get; set; }

        [Outlet]
        private NSButton button_add { get; set; }

        [Outlet]
        private NSButton button_copy { get; set; }

        [Outlet]
        private NSButton button_delete { get; set; }

        [Outlet]
        private NSButton button_transform { get; set; }

        /// <summary>
        /// Disposes each connected outlet and clears the property, so later null checks skip it.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (bone_list != null) {
                bone_list.Dispose();
                bone_list = null;
            }
            if (button_add != null) {
                button_add.Dispose();
                button_add = null;
            }
            if (button_copy != null) {
                button_copy.Dispose();
                button_copy = null;
            }
            if (button_delete != null) {
                button_delete.Dispose();
                button_delete = null;
            }
            if (bone_status_label != null) {
                bone_status_label.Dispose();
                bone_status_label = null;
            }
            if (bone_status_info != null) {
                bone_status_info.Dispose();
                bone_status_info = null;
            }
            if (button_transform != null) {
                button_transform.Dispose();
                button_transform = null;
            }
        }
    }
}
