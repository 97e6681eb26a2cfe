using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    /// <summary>
    /// Element model for elements with no editor of their own: it loads nothing and saves its name.
    /// </summary>
    public class DefaultElementModel : ElementModel
  {
    public DefaultElementModel( XElement xe, IElementModel parent ) : base( xe, parent ) { }

    public override void LoadData( XElement e ) { }

    public override XElement SaveData( ) => new XElement( XName.Get( "T" ), new XAttribute( XName.Get( "n" ), Name ) );

    public override XElement EmitClientBinaryData( ) => new XElement( XName.Get( "T" ), new XAttribute( XName.Get( "name" ), Name ) );
  }
}
