/*
 * Keeps a ListBox's multi-selection and a bound ObservableCollection in step, in both directions.
 * When the bound collection is replaced, the property callback moves the CollectionChanged
 * subscription to the new one. Edits to the collection are copied into the ListBox under a flag
 * that makes the resulting SelectionChanged events be ignored. ListBox selection changes update
 * the collection by removing items no longer selected and then adding new ones. Setup seeds the
 * ListBox from the collection before listening to SelectionChanged, and cleanup removes both
 * handlers.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Xaml.Behaviors;

namespace SolneNia.Behaviors
{
    /// <summary>
    ///     This class will handle the list box selection behavior
    /// </summary>
    public class ListBoxSelectionBehavior<T> : BehaviorBase<ListBox>
    {
        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.Register(
                "SelectedItems",
                typeof(ObservableCollection<T>),
                typeof(ListBoxSelectionBehavior<T>),
                new FrameworkPropertyMetadata(
                    null,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnSelectedItemsChanged
                    )
                );

        /// <summary>
        /// True while collection edits are being copied into the ListBox, so the SelectionChanged
        /// events those edits raise do not write back into the collection.
        /// </summary>
        private bool modelChanging;

        public ObservableCollection<T>? SelectedItems
        {
            get => (ObservableCollection<T>)GetValue(SelectedItemsProperty);
            set => SetValue(SelectedItemsProperty, value);
        }

        private static void OnSelectedItemsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var behavior = (ListBoxSelectionBehavior<T>)sender;
            if (args.OldValue is ObservableCollection<T> oldCollection)
            {
                oldCollection.CollectionChanged -= behavior.OnViewModelCollectionChanged;
            }
            if (args.NewValue is ObservableCollection<T> newCollection)
            {
                newCollection.CollectionChanged += behavior.OnViewModelCollectionChanged;
            }
        }

        private void OnViewModelCollectionChanged(object? sender, NotifyCollectionChangedEventArgs args)
        {
            var behavior = this;
            modelChanging = true;
            if (args.NewItems != null)
            {
                // OfType skips items that are not T, and the Contains check avoids selecting an
                // item twice.
                foreach (var o in args.NewItems.OfType<T>())
                    if (!behavior.AssociatedObject.SelectedItems.Contains(o))
                        behavior.AssociatedObject.SelectedItems.Add(o);
            }
            if (args.OldItems != null)
            {
                foreach (var o in args.OldItems.OfType<T>())
                    if (behavior.AssociatedObject.SelectedItems.Contains(o))
                        behavior.AssociatedObject.SelectedItems.Remove(o);
            }
            modelChanging = false;
        }

        private void OnListBoxSelectionChanged(object sender, SelectionChangedEventArgs args)
        {
            if (modelChanging)
                return;

            // With no items source there is nothing to mirror.
            if ((AssociatedObject.Items.SourceCollection == null))
                return;

            if (SelectedItems == null)
                return;

            // ToArray iterates over a copy, so removing from SelectedItems does not change the
            // collection being enumerated. Example: collection {A,B}, ListBox selection {B,C}: A
            // is removed here and C is added below, giving {B,C}.
            foreach (var o in SelectedItems.ToArray())
                if (!AssociatedObject.SelectedItems.Contains(o))
                    SelectedItems.Remove(o);

            // Each Add raises CollectionChanged and re-enters OnViewModelCollectionChanged; its
            // Contains check finds the item already selected, so it changes nothing.
            foreach (var o in AssociatedObject.SelectedItems.OfType<T>())
                if (!SelectedItems.Contains(o))
                    SelectedItems.Add(o);
        }

        protected override void OnSetup()
        {
            base.OnSetup();

            // Clearing first makes the ListBox start from exactly the bound collection's contents.
            AssociatedObject.SelectedItems.Clear();
            if (SelectedItems != null)
            {
                AssociatedObject.SelectedItem = SelectedItems.FirstOrDefault();
                foreach (var o in SelectedItems)
                    AssociatedObject.SelectedItems.Add(o);
            }

            // Queued at ContextIdle priority so the scroll runs after pending layout and
            // rendering, when the selected item's container can be brought into view.
            AssociatedObject.Dispatcher.BeginInvoke(() =>
            {
                if (AssociatedObject.SelectedItem != null)
                    AssociatedObject.ScrollIntoView(AssociatedObject.SelectedItem);
            }, DispatcherPriority.ContextIdle);

            // Subscribed only after seeding, so the selections made above are not copied back into
            // the collection.
            AssociatedObject.SelectionChanged += OnListBoxSelectionChanged;
        }

        protected override void OnCleanup()
        {
            base.OnCleanup();

            if (SelectedItems != null)
                SelectedItems.CollectionChanged -= OnViewModelCollectionChanged;
            // Guarded because cleanup may run when no ListBox is attached.
            if(AssociatedObject != null)
                AssociatedObject.SelectionChanged -= OnListBoxSelectionChanged;
        }
    }
}
