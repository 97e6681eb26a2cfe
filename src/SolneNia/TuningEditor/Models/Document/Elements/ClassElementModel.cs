/*
 * Represents a class node in the tuning tree whose children come from the XML element, skipping
 * any child named Deleted. It saves and emits only its own name, and LoadData does nothing, so the
 * node carries no loaded state.
 */
using SolneNia.TuningEditor.Models.Document;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.Util;
using System.Linq;
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class ClassElementModel : ElementModel
    {
        public ClassElementModel(XElement xe, IElementModel parent) : base(xe, parent)
        {
            // Children are built once here; each one is made by ElementModel.Create with this node
            // as parent.
            var rchilds = xe.Elements().Where(x => x.Name.LocalName != "Deleted").Select(x => ElementModel.Create(x, this));

            foreach (var c in rchilds)
                Children.Add(c);
        }

        public override string Display => StringUtil.SplitCamelCase(Name);

        public override void LoadData(XElement e)
        {
        }

        public override XElement SaveData()
        {
            return new XElement(XName.Get("C"),
                                new XAttribute(XName.Get("n"), Name));
        }

        public override XElement EmitClientBinaryData()
        {
            return new XElement(XName.Get("U"),
                                new XAttribute("name", Name));
        }
    }
}
