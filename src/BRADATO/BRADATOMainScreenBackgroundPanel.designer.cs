namespace BRADATO
{
    partial class BRADATOMainScreenBackgroundPanel
    {
        void ReleaseDesignerOutlets ()
        {
        }
    }
}
