/*
 * Models a list of tunables whose items are built by cloning the first child of the description
 * XML, which is kept as TemplateItem. The constructor seeds items from the comma-separated
 * "default" attribute, and AddCommand and Paste add more. Every change to Children renumbers the
 * items, refreshes filtering and reports an add or remove to the document. Saving writes a bare
 * "L" element, and ShouldSaveChildElement accepts every child.
 */
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using System.Xml.Linq;
using SolneNia.ViewModels;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    /// <summary>
    /// An element that represents a Tunable List element and stores Tunable List data.
    /// </summary>
    public class TunableListElementModel : ElementModel
    {
        private ICommand addCommand;

        /// <summary>
        /// Initialize a new TunableListElementModel.
        /// </summary>
        /// <param name="xe">XElement name should be "tunableList"</param>
        /// <param name="parent">Parent</param>
        public TunableListElementModel(XElement xe, IElementModel parent) : base(xe, parent)
        {
            // The command clones the template for each new item, so items never share XML with
            // TemplateItem or with each other.
            AddCommand = new GenericUserCommand(() =>
            {
                var element = ElementModel.Create(new XElement(TemplateItem), this);
                Children.Add(element);
                element.IsSelected = true;
            });

            // Copies the first child element; First throws when the description has no child
            // elements, so a list description must contain its item template.
            TemplateItem = new XElement(xe.Elements().First());

            var defaultValues = xe.Attribute("default")?.Value;

            if (!string.IsNullOrWhiteSpace(defaultValues))
            {
                // Split does not trim, so "1, 2" yields the items "1" and " 2". Each item must be
                // created as a TunableElementModel, otherwise the cast yields null before Value is
                // set.
                foreach (var defaultValue in defaultValues?.Split(','))
                {
                    var model = ElementModel.Create(new XElement(TemplateItem), this) as TunableElementModel;
                    model.Value = defaultValue;

                    Children.Add(model);
                }
            }

            NumberElements();
        }

        public override void OnChildrenChanged(object sender, NotifyCollectionChangedEventArgs x)
        {
            SortedChildren = Children;
            NumberElements();

            // Lists that have items expand on edits, but not while Loading is set.
            if (Children.Count > 0 && !Loading)
            {
                IsExpanded = true;
            }

            var changeType = ElementModelChangeType.Default;
            // Moves, replaces and resets keep the Default change type.
            switch (x.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    changeType = ElementModelChangeType.Added;
                    break;
                case NotifyCollectionChangedAction.Remove:
                    changeType = ElementModelChangeType.Removed;
                    break;
            }

            this.Document?.NotifyDocumentChanged();
            this.Document.OnElementChildrenChanged(this, changeType);

            OnPropertyChanged(nameof(FilteredChildren));
           
        }

        public void NumberElements()
        {
            var counter = 1;
            foreach (var child in Children)
            {
                // Numbering is 1-based and redone on every change. Example: with Display "Buffs"
                // and three items, the names are "Buffs [1]" to "Buffs [3]", and removing the
                // first item renames the rest to [1] and [2].
                child.ListElementName = $"{Display} [{counter++}]";
            }
        }

        /// <summary>
        /// Add a new ElementModel by the template.
        /// </summary>
        public ICommand AddCommand
        {
            get => addCommand;
            set
            {
                if (Equals(addCommand, value))
                {
                    return;
                }

                addCommand = value;
                // Assigning the command, even in the constructor, sets IsChanged.
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        
        /// <summary>
        /// The template ElementModel.
        /// </summary>
        public XElement TemplateItem { get; }

        public override bool ExportClientBinary
        {
            get
            {
                // When the base says no, the list still exports if the template's "export_modes"
                // comma list contains exactly "client_binary"; the parts are not trimmed.
                if (!base.ExportClientBinary)
                {
                    var modes = TemplateItem.Attribute("export_modes");
                    var split = modes?.Value.Split(',');
                    return split?.Contains("client_binary") == true;
                }
                return true;
            }
        }

        public override void LoadData(XElement e)
        {
            // Clears every child, including those seeded from the "default" attribute, so they are
            // not kept alongside loaded data.
            Children.Clear();
        }

        public override XElement SaveData()
        {
            var xe = new XElement("L");
            if (!string.IsNullOrWhiteSpace(Name))
            {
                xe.Add(new XAttribute("n", Name));
            }
            return xe;
        }

        public override bool ShouldSaveChildElement(ElementModel child)
        {
            // Returns true for every child, so no item is filtered out here.
            return true;
        }

        public override string GetSchemaColumnType()
        {
            return "Vector";
        }

        public override XElement EmitClientBinaryData()
        {
            var xe = new XElement("L");
            if (!string.IsNullOrWhiteSpace(Name))
            {
                xe.Add(new XAttribute("name", Name));
            }
            xe.Add(new XAttribute("type", GetSchemaColumnType()));
            return xe;
        }

        public override bool CanPaste(XElement xml)
        {
            if (xml.Name.LocalName == "L" && base.CanPaste(xml)) //vector onto vector
            {
                return true;
            }
            // Builds a throwaway item from the template and asks whether it accepts the XML; that
            // item is never added to Children.
            return ElementModel.Create(new XElement(TemplateItem), this).CanPaste(xml); // trying to paste an individual model onto one of our children..
        }

        public override void Paste(XElement xml)
        {
            if (xml.Name.LocalName == "L" && base.CanPaste(xml)) //vector onto vector
            {
                base.Paste(xml);
                return;
            }

            var element = ElementModel.Create(new XElement(TemplateItem), this);
            // The new item is added only when it accepts the pasted XML; otherwise nothing
            // changes.
            if (element.CanPaste((xml)))
            {
                element.Paste(xml);
                Children.Add(element);
            }
        }
    }
}
