namespace SolneNia.UI.Editors.Studio
{
    /// <summary>
    /// The texture list and texture commands of the selected swatch, shared by the studio views.
    /// </summary>
    public partial class SwatchTextureEditor
    {
        public SwatchTextureEditor()
        {
            InitializeComponent();
        }
    }
}
