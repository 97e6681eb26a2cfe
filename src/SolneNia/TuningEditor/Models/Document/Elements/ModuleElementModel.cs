/*
 * Represents a tuning root that carries an instance name and a 64-bit instance id. The constructor
 * derives the id from the name attribute and builds the child tree, skipping children named
 * Deleted. LoadData then replaces both values from the saved n and s attributes, and SaveData
 * writes them back in that same form.
 */
using SolneNia.Data.Util;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;
using SolneNia.TuningEditor.Data;
using SolneNia.TuningEditor.Models.Document;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.ViewModels;
using System.Linq;
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements
{

    public class ModuleElementModel : ElementModel, ITuningRoot
    {
        /// <summary>
        /// Recomputed from Name on every read, so it follows any change of Name.
        /// </summary>
        public uint SimDataGroup => FNV.Hash24(Name);

        public ModuleElementModel(XElement xe, IElementModel parent) : base(xe, parent)
        {
            InstanceName = xe.Attribute("name")?.Value;
            // Dots become dashes before hashing, so a name a.b is hashed as a-b. The name
            // attribute is needed here, since InstanceName is used without a null check.
            Instance = FNV.Hash64(InstanceName.Replace(".", "-"));

            var rchilds = xe.Elements().Where(x => x.Name.LocalName != "Deleted").Select(x => ElementModel.Create(x, this));

            foreach (var c in rchilds)
                Children.Add(c);
        }

        public override void LoadData(XElement e)
        {
            // A missing s attribute gives instance 0 and a missing n gives an empty name; s must
            // hold a decimal number.
            Instance = ulong.Parse(e.Attribute("s")?.Value ?? "0");
            InstanceName = e.Attribute("n")?.Value ?? string.Empty;
        }

        public override string Display => Name;

        public override XElement SaveData()
        {
            var data = new XElement(XName.Get("M"),
                                new XAttribute(XName.Get("n"), InstanceName),
                                new XAttribute(XName.Get("s"), Instance));

            return data;
        }

        public override XElement EmitClientBinaryData()
        {
            // The instance name serves as both name and schema of the emitted entry.
            var data = new XElement(XName.Get("I"),
                                    new XAttribute("name", InstanceName),
                                    new XAttribute("schema", InstanceName),
                                    new XAttribute("type", "Object"));

            return data;
        }

        string instanceName;
        public string InstanceName
        {
            get => instanceName;
            set
            {
                if (string.Equals(instanceName, value, System.StringComparison.Ordinal))
                    return;
                instanceName = value;
                IsChanged = true;
                OnPropertyChanged(nameof(InstanceName));
            }
        }

        ulong instance;
        public ulong Instance
        {
            get => instance;
            set
            {
                if (instance == value)
                    return;
                instance = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Instance));
            }
        }
    }
}
