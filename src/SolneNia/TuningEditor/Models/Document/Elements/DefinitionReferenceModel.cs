/*
 * Keeps a reference to an object definition, with the definition's instance as a decimal string in
 * Value and its name as Comment. Choosing in a picker or running LocateReferenceCommand sets
 * SelectedItem, and the OnPropertyChanged override then writes Value and Comment and looks up a
 * thumbnail. A Value changed to something other than the current selection's instance goes through
 * LocateReferenceCommand, which rebuilds the selection from package data.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Images;
using SolneNia.Shared;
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

    public class DefinitionReferenceModel : TunableElementModel
    {
        ITuningReferenceItem selectedItem;
        string selectedItemText;
        Sims4Image selectedItemThumbnail;

        public ITuningReferenceItem SelectedItem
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
        public ICommand LocateReferenceCommand { get; }

        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameof(SelectedItem))
            {
                Value = SelectedItem?.Instance;
                Comment = SelectedItem?.Name;
                // Text and thumbnail are refreshed only for a selection; setting SelectedItem to
                // null leaves their old values.
                if (SelectedItem != null)
                {
                    // Takes thumbnails of this instance from any group and prefers the highest
                    // group; with none found the thumbnail becomes null. The instance string must
                    // parse as a ulong.
                    var data = AppModel.Instance.GlobalFiles.FindAll(BuyBuildThumbnailResource.Type, null, ulong.Parse(SelectedItem.Instance)).OrderByDescending(y => y.Group).Select(y => y.Data<BuyBuildThumbnailResource>()).FirstOrDefault();
                    SelectedItemThumbnail = data;
                    SelectedItemText = SelectedItem.Name;
                }
            }
            else if (propertyName == nameof(Value))
            {
                // Only a Value that differs from the selection's instance starts a lookup; the
                // Value written from a selection above matches it and is skipped.
                if (Value != SelectedItem?.Instance)
                    LocateReferenceCommand.Execute(Value);
            }
        }

        public DefinitionReferenceModel(XElement xe, IElementModel parent) : base(xe, parent)
        {
            LocateReferenceCommand = new GenericUserCommand((ctx) =>
            {
                return true;
            }, (instance) =>
            {
                // If the value does not parse as a decimal number the instance stays 0, so an
                // unparsable Value ends up selecting instance 0.
                ulong _instance = 0;
                try
                {
                    _instance = Convert.ToUInt64((string)instance, 10);
                }
                catch (Exception) { }
                // The current document's package is searched before the global files, so a
                // definition in the package wins; if neither has it the name is null.
                var data = AppModel.Instance.CurrentDocument.PackageSource.Find(ObjectDefinitionResource.Type, _instance)?.Data<ObjectDefinitionResource>() ??
                AppModel.Instance.GlobalFiles.Find(ObjectDefinitionResource.Type, _instance)?.Data<ObjectDefinitionResource>();

                SelectedItem = new DefinitionReference() { Instance = _instance.ToString(), Name = data?.DisplayName };
            });

            ChooseValueCommand = new GenericAsyncUserCommand(async () =>
            {
                var dlg_model = new DefinitionPickerViewModel();
                if (await Document.Window.PickTuningInstance(dlg_model))
                    SelectedItem = dlg_model.SelectedItem;
            });
        }

        public override string GetSchemaColumnType() => "UInt32";

        public string SelectedItemText
        {
            get => selectedItemText;
            private set
            {
                if (string.Equals(selectedItemText, value, StringComparison.Ordinal))
                    return;
                selectedItemText = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SelectedItemText));
            }
        }

        public Sims4Image SelectedItemThumbnail
        {
            get => selectedItemThumbnail;
            private set
            {
                if (Equals(selectedItemThumbnail, value))
                    return;
                selectedItemThumbnail = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SelectedItemThumbnail));
            }
        }
    }
}
