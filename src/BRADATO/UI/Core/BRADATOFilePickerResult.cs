/*
 * Holds the result of a file picker, with FileName acting as a one-entry view onto FileNames.
 */
using System.Linq;

namespace BRADATO.UI.Core
{
    public class BRADATOFilePickerResult : SolneNia.IFilePickerResult
    {
        public string[] FileNames { get; set; }
        public string FileName
        {
            get
            {
                // Null when FileNames is null or empty; setting FileName replaces the whole array
                // with a single entry.
                return this.FileNames?.FirstOrDefault();
            }
            set
            {
                this.FileNames = new string[] { value };
            }
        }
        public string FolderPath { get; set; }
        public bool Result { get; set; }
    }
}
