/*
 * Models an image-reference tuning element. On load it parses a resource key stored as
 * colon-separated hex fields into an ImageReference, and the selected reference supplies a preview
 * image. A command opens an image picker with the current image already selected.
 * LargeImageReferenceModel adds nothing to ImageReferenceModel except its own type. LoadData sets
 * SelectedItem and then raises ImagePreview, and later changes to Value raise ImagePreview again
 * through the OnPropertyChanged override.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using SolneNia.Data.IO.Images;
using SolneNia.Shared.ViewModels;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;
using SolneNia.ViewModels;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class LargeImageReferenceModel : ImageReferenceModel
    {
        public LargeImageReferenceModel(XElement xe, IElementModel parent)
            : base(xe, parent)
        {
        }
    }

    public class ImageReferenceModel : ResourceKeyReferenceModel
    {
        public ImageReference SelectedImageItem
        {
            get
            {
                return this.SelectedItem as ImageReference;
            }
        }

        public Sims4Image ImagePreview
        {
            get
            {
                return this.SelectedImageItem?.Preview;
            }
        }

        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            // ImagePreview has no backing field or setter, so bound views refresh it only when
            // this override or LoadData raises its name.
            if (propertyName == "Value")
            {
                OnPropertyChanged("ImagePreview");
            }
        }

        public ImageReferenceModel(XElement xe, IElementModel parent)
            : base(xe, parent)
        {
            this.ChooseValueCommand = new GenericAsyncUserCommand(async () =>
            {
                var dlg_model = new ImagePickerViewModel();

                if (this.SelectedImageItem != null)
                {
                    // Items match on the Instance string alone. Local is searched before Global,
                    // so an instance present in both is preselected in Local. If neither list
                    // holds it, the picker keeps its default selection.
                    var localItem = dlg_model.Local.FilteredItems.FirstOrDefault(x => x.Instance == this.SelectedImageItem.Instance);
                    if (localItem != null)
                    {
                        dlg_model.SelectedPicker = dlg_model.Local;
                        dlg_model.Local.SelectedItem = localItem;
                    }
                    else
                    {
                        var globalItem = dlg_model.Global.FilteredItems.FirstOrDefault(x => x.Instance == this.SelectedImageItem.Instance);
                        if (globalItem != null)
                        {
                            dlg_model.SelectedPicker = dlg_model.Global;
                            dlg_model.Global.SelectedItem = globalItem;
                        }
                    }
                }

                // SelectedItem changes only when the picker reports success, so a cancelled dialog
                // leaves the current reference untouched.
                if (await this.Document.Window.PickTuningImage(dlg_model))
                {
                    this.SelectedItem = dlg_model.SelectedItem;
                }
            });
        }

        public override void LoadData(XElement e)
        {
            base.LoadData(e);
            // Value must hold at least three colon-separated hex fields in the order type, group,
            // instance. For example "1:2:1A" gives Type 1, Group 2, Instance "26" and Name "1A".
            // Instance keeps the decimal form, which is what the picker compares against. Fewer
            // than three fields makes split[2] throw, and non-hex text makes Convert throw.
            var split = this.Value.Split(':');
            var select = new ImageReference
            {
                Type = Convert.ToUInt32(split[0], 16),
                Group = Convert.ToUInt32(split[1], 16),
                Instance = Convert.ToUInt64(split[2], 16).ToString(),
                Name = split[2],
                Path = e.Attribute("p")?.Value ?? String.Empty
            };
            this.SelectedItem = select;
            this.OnPropertyChanged("ImagePreview");
        }
    }
}
