/*
 * A tuning-document element holding an audio resource key, stored as "type:group:instance" in hex
 * with an optional "p" attribute carrying a file path. LoadData parses the key into an
 * AudioReference named after the path's file name without its extension. SaveData writes that name
 * back as "p". The choose command opens an audio picker and takes its selection only when the
 * dialog confirms.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.ViewModels;

namespace SolneNia.Shared.ViewModels.Tuning.Document.Elements
{
    public class AudioReferenceModel : ResourceKeyReferenceModel
    {
        public AudioReferenceModel(XElement xe, IElementModel parent) : base(xe, parent)
        {
            ChooseValueCommand = new GenericAsyncUserCommand(async () =>
            {
                var dlg_model = new AudioPickerViewModel();
                if (await Document.Window.PickTuningInstance(dlg_model))
                {
                    SelectedItem = dlg_model.SelectedItem;
                }
            });
        }
        public override void LoadData(XElement e)
        {
            base.LoadData(e);

            // Needs at least three parts. For example, "1A:0:FF" gives type 26, group 0 and
            // instance "255".
            var items = Value.Split(':');

            var file_path = e.Attribute("p")?.Value?.Split('\\')?.LastOrDefault();
            if (!string.IsNullOrWhiteSpace(file_path))
            {
                file_path = System.IO.Path.GetFileNameWithoutExtension(file_path);
            }

            SelectedItem = new AudioReference()
            {
                Type = Convert.ToUInt32(items[0], 16),
                Group = Convert.ToUInt32(items[1], 16),
                Instance = Convert.ToUInt64(items[2], 16).ToString(),
                Name = file_path
            };
        }
        public override XElement SaveData()
        {
            var xe = base.SaveData();
            if (!string.IsNullOrWhiteSpace(SelectedItemName))
            {
                // No "p" is written when the name is just the instance text.
                if (SelectedItemName != SelectedItem?.Instance)
                {
                    xe.Add(new XAttribute(XName.Get("p"), SelectedItemName));
                }
            }
            return xe;
        }
    }
}
