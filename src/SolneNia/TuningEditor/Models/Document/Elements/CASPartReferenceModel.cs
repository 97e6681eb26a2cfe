/*
 * Holds a tuning value that refers to a CAS part, with the chosen part's instance as Value and its
 * name as Comment. The picker command and LoadData both set SelectedItem, and the
 * OnPropertyChanged override copies that selection into Value and Comment.
 */
using SolneNia.Data.IO.Core;
using SolneNia.TuningEditor.Data;
using SolneNia.TuningEditor.Models.Document;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.ViewModels;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements
{

    public class CASPartReferenceModel : TunableElementModel
    {
        public CASPartReferenceModel(XElement xe, IElementModel parent) : base(xe, parent)
        {
            // Shows the picker; only a confirmed pick replaces the selection, so the current one
            // is kept otherwise.
            ChooseValueCommand = new GenericAsyncUserCommand(async () =>
            {
                var dlg_model = new CASReferencePickerViewModel();
                if (await Document.Window.PickTuningInstance(dlg_model))
                    SelectedItem = dlg_model.SelectedItem;
            });
        }

        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameof(SelectedItem))
            {
                Value = SelectedItem?.Instance;
                // A selection with no name gives an empty comment, while no selection gives null.
                Comment = SelectedItem != null ? SelectedItem.Name ?? "" : null;
            }
        }

        public ICASPartRepository CASRepository => TuningEditorData.CASPartRepository;
        public System.Collections.Generic.IEnumerable<CASPartReference> Values => CASRepository.FindAll();

        CASPartReference selectedItem;
        public CASPartReference SelectedItem
        {
            get => selectedItem;
            set
            {
                if (Equals(selectedItem, value))
                    return;

                selectedItem = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SelectedItem));
            }
        }

        public ICommand ChooseValueCommand { get; }

        public override void LoadData(XElement e)
        {
            base.LoadData(e);

            // Matches the loaded Value against each part's instance. When nothing matches and
            // nothing was selected before, the setter returns early, so the loaded Value is kept
            // rather than cleared.
            SelectedItem = Values.FirstOrDefault(x => x.Instance == Value);
        }
    }
}
