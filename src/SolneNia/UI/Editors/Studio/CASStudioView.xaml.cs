namespace SolneNia.UI.Editors.Studio
{
    /// <summary>
    /// The Studio tab of a package whose content is a CAS part.
    /// </summary>
    public partial class CASStudioView
    {
        public CASStudioView()
        {
            InitializeComponent();
        }
    }
}
