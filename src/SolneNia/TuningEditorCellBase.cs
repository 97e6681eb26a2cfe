/*
 * Provides an abstract view for one editor cell bound to an element of type T. Assigning ViewModel
 * does not hook anything up at once: it queues OnRemove for the outgoing element and OnAdd for the
 * incoming one on the main thread. OnAdd subscribes to the element's PropertyChanged, puts the
 * delete button at the front of the root stack view and wires its click. OnRemove undoes those
 * three steps. Property changes are forwarded on the main thread to the overridable
 * OnViewModelPropertyChanged, whose base version keeps the delete button's visibility in step with
 * CanDelete.
 */
using System;
using AppKit;
using CoreGraphics;
using Foundation;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.ViewModels;

namespace SolneNia
{
    public abstract class TuningEditorCellBase<T>
        : NSView, ITuningEditorCellBase
        where T : ElementModel
    {
        /// <summary>
        /// Backing field. The deferred callbacks swap it briefly so that OnAdd and OnRemove, which
        /// read vm, act on the element they were queued for.
        /// </summary>
        private T vm;
        protected TuningEditorCellBase(IntPtr handle) : base(handle)
        {
            // Created once per cell and reused for every element later assigned. It only becomes
            // visible in the row once OnAdd inserts it into RootView.
            DeleteButton = new NSButton
            {
                Image = NSImage.GetSystemSymbol("minus.circle", "Delete"),
                BezelStyle = NSBezelStyle.Circular,
                Frame = new CGRect(0, 0, 24, 24)
            };
        }

        private void DeleteButton_Activated(object sender, EventArgs e)
        {
            ViewModel.DeleteCommand.Execute(ViewModel);
        }

        private void UpdateDeleteButtonVisibility()
        {
            if (DeleteButton != null)
            {
                // Negation binds to the nullable CanDelete before the fallback. CanDelete false
                // gives Hidden true, CanDelete true gives Hidden false, and a null ViewModel gives
                // false, so the button stays shown.
                DeleteButton.Hidden = !ViewModel?.CanDelete ?? false;
            }
        }

        public NSButton DeleteButton { get; set; }

        public virtual T ViewModel
        {
            get => vm;
            set
            {
                // Reassigning the same element returns early, so no second OnAdd is queued and
                // PropertyChanged and Activated are not subscribed twice.
                if (vm == value)
                {
                    return;
                }
                if (vm != null)
                {
                    // OnRemove and OnAdd run later on the main thread. OnRemove sees the element
                    // being replaced; OnAdd sees the element being assigned.
                    var old = vm;
                    BeginInvokeOnMainThread(() =>
                    {
                        // The field is restored after the call, so an element assigned after this
                        // callback was queued stays current.
                        var current = vm;
                        vm = old;
                        OnRemove();
                        vm = current;
                    });
                }
                vm = value;
                if (vm != null)
                {
                    // Captured now because vm may be reassigned again before the queued callback
                    // runs.
                    var added = vm;
                    BeginInvokeOnMainThread(() =>
                    {
                        var current = vm;
                        vm = added;
                        OnAdd();
                        vm = current;
                    });
                }
            }
        }

        protected virtual void OnAdd()
        {
            vm.PropertyChanged += Vm_PropertyChanged;
            // Index 0 with leading gravity makes the delete button the first view in the cell's
            // row.
            RootView.InsertView(DeleteButton, 0, NSStackViewGravity.Leading);
            UpdateDeleteButtonVisibility();
            // This subscription is paired with the removal in OnRemove. Each unmatched OnAdd would
            // make one click run the delete command once more.
            DeleteButton.Activated += DeleteButton_Activated;
        }

        private void Vm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Queued onto the main thread so that overrides can update views directly.
            BeginInvokeOnMainThread(() =>
            {
                OnViewModelPropertyChanged(sender, e);
            });
        }

        protected virtual void OnRemove()
        {
            vm.PropertyChanged -= Vm_PropertyChanged;
            RootView.RemoveView(DeleteButton);
            DeleteButton.Activated -= DeleteButton_Activated;
        }

        protected virtual void OnViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ElementModel.CanDelete))
            {
                UpdateDeleteButtonVisibility();
            }
        }

        /// <summary>
        /// Assumes the cell's first subview is a stack view; if it is not, this returns null.
        /// </summary>
        public NSStackView RootView => Subviews[0] as NSStackView;

        ElementModel ITuningEditorCellBase.ViewModel
        {
            get => ViewModel;
            // The cast throws InvalidCastException when the element is not a T.
            set => ViewModel = (T)value;
        }
    }

}
