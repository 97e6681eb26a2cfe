/*
 * Edits a localized-string element as a reference to a string-table entry. The chosen reference
 * drives the element: its instance becomes Value and its name becomes Comment. A Value that
 * differs from the selected instance is parsed as hexadecimal and looked up in the shared string
 * repository, and a blank entry is made when nothing matches. Commands open the string picker with
 * the current entry preselected, or reset the reference to instance 0x0.
 */
using SolneNia.TuningEditor.Data;
using System;
using System.Linq;
using System.Windows.Input;
using System.Xml.Linq;
namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class TunableLocalizedStringModel : TunableElementModel
    {
        private ITuningReferenceItem selectedItem;

        public ITuningReferenceItem SelectedItem
        {
            get => selectedItem;
            set
            {
                // The setter raises HasValue and Text itself. The SelectedItem notification raised
                // last is what copies the reference into Value and Comment.
                if (Equals(selectedItem, value)) return;
                selectedItem = value;
                IsChanged = true;
                OnPropertyChanged(nameof(HasValue));
                OnPropertyChanged(nameof(Text));
                OnPropertyChanged(nameof(SelectedItem));
            }
        }

        public ICommand ChooseValueCommand { get; }

        public ICommand LocateReferenceCommand { get; }

        public ICommand ClearValue { get; }

        /// <summary>
        /// True when no item is selected, or when the item's instance text is "0x0" in any letter
        /// case. Any other instance, such as "0x00000000", gives false.
        /// </summary>
        public bool HasValue => SelectedItem != null ? SelectedItem?.Instance?.ToUpper() == "0X0" : true;

        public string Text => SelectedItem?.Name;

        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            switch (propertyName)
            {
                case (nameof(SelectedItem)):
                    Value = SelectedItem?.Instance;
                    // A selected item with a null name still sets Comment to an empty string.
                    // Comment is null only when there is no selection.
                    Comment = SelectedItem == null ? null : SelectedItem.Name ?? "";
                    OnPropertyChanged(nameof(Text));
                    break;
                case (nameof(Value)):
                    // Once SelectedItem has copied its instance into Value, the two match and no
                    // lookup runs. Without this check, the two cases would keep triggering each
                    // other.
                    if (Value != SelectedItem?.Instance)
                    {
                        LocateReference(Value);
                    }
                    break;
            }
        }

        private void LocateReference(string x)
        {
            uint instance = 0;
            try
            {
                // The text is lowercased and "0x" is stripped before parsing as base 16. For
                // example, "0x0000ABCD" becomes "0000abcd", which is 43981. Null or unparsable
                // text is caught and leaves the instance at 0.
                instance = Convert.ToUInt32(x.ToLower().Replace("0x", ""), 16);
            }
            catch (Exception)
            {

            }
            var refr = StringTableRepository.Find(instance);
            if (refr == null)
            {
                refr = new StringTableEntryReference();
                // A repository miss yields a placeholder formatted to eight hex digits. For
                // example, 43981 becomes "0x0000ABCD" with an empty name.
                refr.Instance = $"0x{instance:X8}";
                refr.Name = "";
            }
            SelectedItem = refr;
        }

        public TunableLocalizedStringModel(XElement xe, IElementModel parent) : base(xe, parent)
        {
            ChooseValueCommand = new SolneNia.ViewModels.GenericAsyncUserCommand(async () =>
            {
                var dlg_model = new StringPickerViewModel();
                // Preselection matches by exact instance text, so the formatting must agree: "0x0"
                // does not match "0x00000000". The global list is tried only when no local item
                // matches, and the picker switches to that list only on a global hit.
                dlg_model.Local.SelectedItem = dlg_model.Local.FilteredItems.FirstOrDefault(x => x.Instance == SelectedItem?.Instance);
                if (dlg_model.Local.SelectedItem == null)
                {
                    dlg_model.Global.SelectedItem = dlg_model.Global.FilteredItems.FirstOrDefault(x => x.Instance == SelectedItem?.Instance);
                    if (dlg_model.Global.SelectedItem != null)
                    {
                        dlg_model.SelectedMode = dlg_model.Global;
                    }
                }
                if (await Document.Window.PickTuningInstance(dlg_model))
                {
                    // A picked item that is not an ITuningReferenceItem becomes null here.
                    SelectedItem = dlg_model.SelectedItem as ITuningReferenceItem;
                }
            });
            ClearValue = new SolneNia.ViewModels.GenericUserCommand(() =>
            {
                // Instance "0x0" with a null name makes HasValue true and leaves Comment as an
                // empty string.
                var x = new StringTableEntryReference();
                x.Instance = "0x0";
                x.Name = null;
                SelectedItem = x;
            });
        }

        public IStringTableRepository StringTableRepository => TuningEditorData.StringRepository;
        public System.Collections.Generic.IEnumerable<StringTableEntryReference> Values => StringTableRepository.FindAll();
    }
}
