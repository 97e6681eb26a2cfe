namespace SolneNia.UI.Editors.Studio
{
    /// <summary>
    /// The tag categories of the selected swatch, shared by the CAS and build/buy studio views.
    /// </summary>
    public partial class TagCategoryEditor
    {
        public TagCategoryEditor()
        {
            InitializeComponent();
        }
    }
}
