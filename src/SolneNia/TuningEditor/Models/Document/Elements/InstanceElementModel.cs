/*
 * Models a tuning instance root. The constructor builds child elements from the source XML, adds
 * children from each parent tuning description listed in the "parents" attribute when they are
 * missing, sorts all children by display text, and reads the module and instance type attributes.
 * Instance and InstanceName are change-tracked properties, and edits to them mark the model
 * changed and notify the owning document. LoadData restores both from the "s" and "n" attributes,
 * SaveData writes them back with class, type and module, and EmitClientBinaryData writes a short
 * name and schema descriptor.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using SolneNia.Data.Util;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    /// <summary>
    /// An element that represents an Object element and stores Object data.
    /// </summary>
	public class InstanceElementModel : ElementModel, ITuningRoot
    {
        private ulong instance;
        private string instanceName;

        /// <summary>
        /// Hash of InstanceType computed by FNV.Hash24, recomputed on every read.
        /// </summary>
        public uint SimDataGroup => FNV.Hash24(InstanceType);

        /// <summary>
        /// Initialize a new InstanceElementModel.
        /// </summary>
        /// <param name="xe">XElement name should be "object".</param>
        /// <param name="parent">Parent</param>
        public InstanceElementModel(XElement xe, IElementModel parent) : base(xe, parent)
        {
            // Fill the Children
            foreach (var child in xe.Elements().Where(x => x.Name.LocalName != "Deleted").Select(x => Create(x, this)))
            {
                // Children whose local name is "Deleted" were filtered out above, so they never
                // appear in the tree.
                Children.Add(child);
            }

            //just sort alphabetically for now too..
            foreach (var parent2 in (xe.Attribute("parents")?.Value ?? "").Split(',').Select(x => x.Trim()).Where(x => !string.IsNullOrEmpty(x)).ToArray())
            {
                var root = new TuningRootDescriptionModel(parent2, null);
                foreach (var template in root.TuningDescription.Elements())
                {
                    var name = template.Attribute("name")?.Value;
                    if (template.Name.LocalName == "Deleted")
                        continue;
                    // Skips a template whose name already matches an existing child, so children
                    // from the source XML win over parent descriptions; when several parents
                    // describe the same name, only the first listed parent adds it.
                    if (!Children.All(x => x.Name != name))
                        continue;
                    Children.Add(Create(template, this));
                }
            }

            // Sorting runs after the parent templates are added, so inherited children are
            // interleaved with the element's own children by display text rather than appended at
            // the end.
            var sorted = Children.OrderBy(x => x.Display).ToArray();
            
            Children.Clear();
            foreach (var item in sorted)
            {
                Children.Add(item);
            }

            // Going through the setter rather than the field raises the Name and InstanceName
            // notifications and sets IsChanged.
            InstanceName = Class;

            Module = xe.Attribute("module")?.Value;
            InstanceType = xe.Attribute("instance_type")?.Value;

            IsExpanded = true;
         }

        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            // Only Instance and InstanceName edits notify the document; the extra Name
            // notification raised by the InstanceName setter is not forwarded.
            if (propertyName == nameof(Instance) || propertyName == nameof(InstanceName))
            {
                this.Document?.NotifyDocumentChanged();
            }
        }

        public override bool ExportClientBinary => Children.Any(x => x.ExportClientBinary);

        private int ElementSorter(ElementModel x, ElementModel y)
        {
            return string.Compare(x.Display, y.Display, StringComparison.Ordinal);
        }

        public override string Name => InstanceName;

        public string Module { get; }

        public string InstanceType { get; }

        public ulong Instance
        {
            get => instance;
            set
            {
                if (instance == value)
                {
                    return;
                }

                instance = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Instance));
            }
        }

        public string InstanceName
        {
            get => instanceName;
            set
            {
                if (string.Equals(instanceName, value, StringComparison.Ordinal))
                {
                    return;
                }
                instanceName = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Name));
                OnPropertyChanged(nameof(InstanceName));
            }
        }

        public override void LoadData(XElement e)
        {
            // A missing "s" attribute yields 0, while a present but non-numeric value makes
            // ulong.Parse throw.
            Instance = ulong.Parse(e.Attribute("s")?.Value ?? "0");
            InstanceName = e.Attribute("n")?.Value ?? String.Empty;
        }

        public override XElement SaveData()
        {
            // XAttribute rejects null values, so Module and InstanceType must have been present in
            // the source XML for this to succeed.
            return new XElement("I",
                new XAttribute("c", Class),
                new XAttribute("i", InstanceType),
                new XAttribute("m", Module),
                new XAttribute("n", Name),
                new XAttribute("s", Instance)
            );
        }

        public override XElement EmitClientBinaryData()
        {
            return new XElement("I",
                new XAttribute("name", Name),
                new XAttribute("schema", Class),
                new XAttribute("type", "Object")
            );
        }
    }
}
