namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// What a magalog entry shows. MagalogResource reads only these two kinds. The game's numbers
    /// for them are not known to this program: they are numbered in order here.
    /// </summary>
    public enum MagalogType : uint
    {
        Room,
        ObjectSet
    }
}
