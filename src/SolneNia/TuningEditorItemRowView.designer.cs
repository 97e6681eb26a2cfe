namespace SolneNia
{
    partial class TuningEditorItemRowView
    {
        void ReleaseDesignerOutlets ()
        {
        }
    }
}
