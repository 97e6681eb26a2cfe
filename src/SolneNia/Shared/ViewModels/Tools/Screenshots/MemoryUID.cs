namespace SolneNia.Shared.ViewModels.Tools.Screenshots
{
    /// <summary>
    /// The memory type stored in a screenshot's type_id property; None means the picture is no
    /// memory. Each member names its icon under UI/Images/Memories.
    /// </summary>
    public enum MemoryUID
    {
        None = 0,
        Happy = 1
    }
}
