namespace SolneNia.UI.Editors.Studio
{
    /// <summary>
    /// The Studio tab of a package whose content is a build/buy item; the object view builds on it.
    /// </summary>
    public partial class BuyBuildStudioView
    {
        public BuyBuildStudioView()
        {
            InitializeComponent();
        }
    }
}
