using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    /// <summary>
    /// Element model that adds no behaviour of its own beyond ElementModel.
    /// </summary>
    public class DefaultElementModel : ElementModel
  {
    public DefaultElementModel( XElement xe, IElementModel parent ) : base( xe, parent ) { }
  }
}
