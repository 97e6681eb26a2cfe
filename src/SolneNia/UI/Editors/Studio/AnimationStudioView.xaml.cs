namespace SolneNia.UI.Editors.Studio
{
    /// <summary>
    /// The Studio tab of a package whose content is animation clips.
    /// </summary>
    public partial class AnimationStudioView
    {
        public AnimationStudioView()
        {
            InitializeComponent();
        }
    }
}
