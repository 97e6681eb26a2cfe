namespace BRADATO
{
    /// <summary>
    /// What the add-resource sheet does with the key it is given: add a new resource, or
    /// duplicate the selected one under it.
    /// </summary>
    public enum AddDuplicateResourceOption
    {
        Add,
        Duplicate
    }
}
