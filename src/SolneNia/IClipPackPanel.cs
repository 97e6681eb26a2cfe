namespace SolneNia
{
    /// <summary>
    /// A child panel of the clip pack studio; the studio hands it itself as the root.
    /// </summary>
    public interface IClipPackPanel
    {
        ClipPackViewController RootViewController { set; }
    }
}
