/*
 * Shows one enum entry as "name = value", read from the name and enum_value attributes when built.
 * It is display only: it needs no tuning, is not exported, and both SaveData and
 * EmitClientBinaryData return null.
 */
using SolneNia.TuningEditor.Models.Document;
using SolneNia.TuningEditor.Models.Document.Elements;
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements
{

    public class EnumItemElementModel : ElementModel
    {
        string enum_name;
        string enum_value;

        public EnumItemElementModel(XElement xe, IElementModel parent) : base(xe, parent)
        {
            enum_name = xe.Attribute("name")?.Value;
            enum_value = xe.Attribute("enum_value")?.Value;
        }

        /// <summary>
        /// A missing attribute reads as null and shows as empty, e.g. only name A gives "A = ".
        /// </summary>
        public override string Display => enum_name + " = " + enum_value;

        public override void LoadData(XElement e)
        {

        }

        public override bool NeedsTuning => false;
        public override bool ExportClientBinary => false;

        public override XElement SaveData()
        {
            return null;
        }

        public override XElement EmitClientBinaryData()
        {
            return null;
        }
    }
}
