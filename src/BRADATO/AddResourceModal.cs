/*
 * Runs a sheet that asks for a resource's type, group and instance, fills the fields from the view
 * model's AddResourceViewModel, and on OK writes them back and either adds or duplicates a
 * resource. Type choices come from the class map sorted by localized name, and the popup's item
 * index is the index into that same list. Group and instance are parsed from text through
 * StudioNumberConverter, both when the dialog reports its values and when OK stores them. The
 * sheet closes only after validation passes; otherwise it stays open and shows an error.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Foundation;
using AppKit;

using SolneNia;
using BRADATO.UI.Core;
using SolneNia.ViewModels.Warehouse;
using SolneNia.Converters;


namespace BRADATO
{
    [Register("AddResourceModal")]
    public class AddResourceModal : NSViewController, IAddResourceDialog
    {
        /// <summary>
        /// Types in popup order: item i of TypeField stands for types[i], so this list must not be
        /// reordered after ViewDidLoad fills the popup.
        /// </summary>
        private List<WarehouseTypeViewModel> types;

        /// <summary>
        /// Chooses what OK does: Add calls AddResourceAction, and Duplicate calls
        /// DuplicateResourceAction and also locks the type popup when the view loads. It must be
        /// set before the view loads for that lock to apply.
        /// </summary>
        public AddDuplicateResourceOption Option { get; set; }

        WarehousePackageViewModel viewModel;
        public WarehousePackageViewModel ViewModel
        {
            get
            {
                return viewModel;
            }
            set
            {
                viewModel = value;
            }
        }

        /// <summary>
        /// Parses the instance text on each read; the unboxing cast succeeds only if ConvertBack
        /// returns a boxed ulong.
        /// </summary>
        ulong IAddResourceDialog.Instance
        {
            get
            {
                return (ulong)StudioNumberConverter.ConvertBack(InstanceField.StringValue, typeof(ulong));
            }
        }

        /// <summary>
        /// Maps the selected popup index back into types; with no selection the index is -1,
        /// ElementAtOrDefault gives null and the type reads as 0.
        /// </summary>
        uint IAddResourceDialog.Type
        {
            get
            {
                return types.ElementAtOrDefault((int)TypeField.IndexOfSelectedItem)?.TypeId ?? 0;
            }
        }

        /// <summary>
        /// Parses the group text on each read; the cast needs ConvertBack to return a boxed uint.
        /// </summary>
        uint IAddResourceDialog.Group
        {
            get
            {
                return (uint)StudioNumberConverter.ConvertBack(GroupField.StringValue, typeof(uint));
            }
        }

        IWindow IHasWindow.Window
        {
            get
            {
                return View.Window as BRADATOWindow;
            }
        }

        [Outlet]
        private NSButton CancelButton { get; set; }

        [Outlet]
        private NSTextField ErrorLabel { get; set; }

        [Outlet]
        private NSTextField GroupField { get; set; }

        [Outlet]
        private NSTextField InstanceField { get; set; }

        [Outlet]
        private NSButton OkButton { get; set; }

        [Outlet]
        private NSPopUpButton TypeField { get; set; }

        // Called when created from unmanaged code
        public AddResourceModal(IntPtr handle) : base(handle)
        {
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();

            // Sorting here fixes the popup order, and the duplicate-name check below compares
            // names across this whole list.
            types = WarehouseResourceClassMap.Instance.Types.OrderBy(x => x.LocalizedName).ToList();

            TypeField.RemoveAllItems();
            ErrorLabel.StringValue = "";
            foreach(var t in types)
            {
                // A popup keeps one item per title, so a name that stands twice gets its class's
                // full name, keeping one item for each entry of types.
                TypeField.AddItem(types.Count(x => x.LocalizedName == t.LocalizedName) > 1 ? t.LocalizedName + " (" + t.Type.FullName + ")" : t.LocalizedName);
            }

            // Preselects the view model's current type; when no entry matches, for example a type
            // of 0 that no entry carries, the popup keeps its default item.
            var type = types.FirstOrDefault(x => x.TypeId == (ViewModel?.AddResourceViewModel?.Type ?? 0));
            if(type != null)
            {
                TypeField.SelectItem(types.IndexOf(type));
            }

            GroupField.StringValue = StudioNumberConverter.Convert(ViewModel.AddResourceViewModel.Group, typeof(uint));
            InstanceField.StringValue = StudioNumberConverter.Convert(ViewModel.AddResourceViewModel.Instance, typeof(ulong));

            // When duplicating, the type stays as preselected and only group and instance can
            // change.
            if(Option == AddDuplicateResourceOption.Duplicate)
            {
                TypeField.Enabled = false;
            }

            // Handlers are attached on load and are not detached anywhere in this class.
            OkButton.Activated += OkButtonClicked;
            CancelButton.Activated += CancelButtonClicked;
        }


        public void CancelButtonClicked(object sender, EventArgs e)
        {
            View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.Cancel);
        }

        public void OkButtonClicked(object sender, EventArgs e)
        {
            // All three values are written before Validate so it checks what was just entered;
            // with no popup selection, SelectedType is stored as null.
            ViewModel.AddResourceViewModel.SelectedType = types.ElementAtOrDefault((int)TypeField.IndexOfSelectedItem);
            ViewModel.AddResourceViewModel.Group = ((IAddResourceDialog)this).Group;
            ViewModel.AddResourceViewModel.Instance = ((IAddResourceDialog)this).Instance;

            if (ViewModel.AddResourceViewModel.Validate())
            {
                ErrorLabel.StringValue = "";
                switch (Option)
                {
                    case AddDuplicateResourceOption.Add:
                        ViewModel.AddResourceAction();
                        break;
                    case AddDuplicateResourceOption.Duplicate:
                        ViewModel.DuplicateResourceAction();
                        break;
                }
                View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.OK);
                return;
            }

            // A failed check leaves the sheet open with this message, and the values already
            // written to the view model stay there.
            ErrorLabel.StringValue = SolneNia.Resources.Strings.warehouse_resource_not_unique;
            return;
        }

        /// <summary>
        /// Disposes each outlet and clears it; the null checks let a repeated call skip outlets
        /// that are already released.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (ErrorLabel != null)
            {
                ErrorLabel.Dispose();
                ErrorLabel = null;
            }
            if (CancelButton != null)
            {
                CancelButton.Dispose();
                CancelButton = null;
            }
            if (GroupField != null)
            {
                GroupField.Dispose();
                GroupField = null;
            }
            if (InstanceField != null)
            {
                InstanceField.Dispose();
                InstanceField = null;
            }
            if (OkButton != null)
            {
                OkButton.Dispose();
                OkButton = null;
            }
            if (TypeField != null)
            {
                TypeField.Dispose();
                TypeField = null;
            }
        }
    }
}
