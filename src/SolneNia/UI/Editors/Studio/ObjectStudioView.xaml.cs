namespace SolneNia.UI.Editors.Studio
{
    /// <summary>
    /// The Studio tab of a package whose content is an object.
    /// </summary>
    public partial class ObjectStudioView
    {
        public ObjectStudioView()
        {
            InitializeComponent();
        }
    }
}
