/*
 * Lets the user add one of a tuple element's potential child elements from a pop-up button. The
 * first menu item is a heading, either the model's Display or a localized add string. One item
 * follows for each potential element, with its description as tooltip, so menu index n maps to
 * potential element n - 1. The menu is rebuilt in OnAdd and on every PotentialElements change. The
 * pop-up shows only while HasPotentialElements is true; otherwise the label takes its place.
 */
using System;
using AppKit;
using Foundation;
using System.Linq;
using System.ComponentModel;
using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia
{
	[Register("TunableTupleElementCell")]
    public class TunableTupleElementCell : BasicTunableEditorCellBase<TunableTupleElementModel>
    {
        #region Constructors

        public TunableTupleElementCell(IntPtr handle)
            : base(handle)
        {
        }

        #endregion

        #region Overrides

        protected override void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnViewModelPropertyChanged(sender, e);

            if (e.PropertyName == nameof(ViewModel.HasPotentialElements))
            {
                // Only HasPotentialElements changes switch visibility; list contents are handled
                // through CollectionChanged.
                UpdateVisibility();
            }
        }

        private void UpdateVisibility()
        {
            // Exactly one of the two views is visible: with potential elements the pop-up shows
            // and the label hides, and without them the reverse.
            Value.Hidden = !ViewModel.HasPotentialElements;
            Label.Hidden = !Value.Hidden;
        }

        protected override void OnAdd()
        {
            base.OnAdd();

            UpdateItemList();
            UpdateVisibility();

            // The collection handler is attached per shown element and removed in OnRemove, so a
            // reused cell never rebuilds its menu from an earlier element's list.
            ViewModel.PotentialElements.CollectionChanged += PotentialElements_CollectionChanged;
            Value.Activated += Value_Activated;
        }

        private void Value_Activated(object sender, EventArgs e)
        {
            // Subtracts one to skip the heading item: picking the third menu item, index 2, adds
            // potential element 1.
            ViewModel.AddElement.Execute(ViewModel.PotentialElements.ElementAt((int)Value.IndexOfSelectedItem - 1));
        }

        protected override void OnRemove()
        {
            base.OnRemove();

            ViewModel.PotentialElements.CollectionChanged -= PotentialElements_CollectionChanged;
            Value.Activated -= Value_Activated;
        }

        private void PotentialElements_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            UpdateItemList();
        }

        private void UpdateItemList()
        {
            // Clearing first means the menu always holds exactly one heading plus the current
            // potential elements, however often it is rebuilt.
            Value.RemoveAllItems();
            Value.AddItem(ViewModel.Display ?? Resources.Strings.editor_add);

            foreach (var element in ViewModel.PotentialElements)
            {
                // An element without a display name shows the ERROR placeholder rather than an
                // empty item. The tooltip goes on the item just added, the last one at ItemCount -
                // 1.
                Value.AddItem(element.Display ?? "ERROR");
                Value.ItemAtIndex(Value.ItemCount - 1).ToolTip = element.Description;
            }
        }

        #endregion

        #region Properties
        
        public NSPopUpButton Value => value;

        public override NSTextField Label => label;

		#endregion

        #region Outlets

        [Outlet]
        private NSTextField label { get; set; }

        [Outlet]
        private NSPopUpButton value { get; set; }

        private void ReleaseDesignerOutlets()
        {
            if (label != null)
            {
                label.Dispose();
                label = null;
            }

            if (value != null)
            {
                value.Dispose();
                value = null;
            }
        }

        #endregion
	}
}
