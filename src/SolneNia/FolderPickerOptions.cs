namespace SolneNia
{
    /// <summary>
    /// Options for a folder dialog; only the caption can be set.
    /// </summary>
    public class FolderPickerOptions
    {
        /// <summary>
        /// Caption and button text.
        /// </summary>
        public string Caption { get; set; }
    }
}
