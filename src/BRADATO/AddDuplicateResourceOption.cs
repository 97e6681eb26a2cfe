namespace BRADATO
{
    /// <summary>
    /// What the Warehouse's add-resource sheet does on OK: add a new resource or duplicate the
    /// selected one.
    /// </summary>
    public enum AddDuplicateResourceOption
    {
        Add,
        Duplicate,
    }
}
