namespace SolneNia
{
    partial class TuningEditorItemGroupHeader
    {
        void ReleaseDesignerOutlets ()
        {
        }
    }
}
