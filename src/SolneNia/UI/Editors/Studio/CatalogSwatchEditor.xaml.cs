namespace SolneNia.UI.Editors.Studio
{
    /// <summary>
    /// The swatch list and swatch editor shared by the CAS and build/buy studio views.
    /// </summary>
    public partial class CatalogSwatchEditor
    {
        public CatalogSwatchEditor()
        {
            InitializeComponent();
        }
    }
}
