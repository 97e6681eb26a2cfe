/*
 * Holds a settings group name and a file extension for file pickers.
 */
namespace SolneNia
{
    public class FilePickerSavePreference
    {
        public FilePickerSavePreference()
        {

        }

        public string SettingsGroup { get; set; }
        public string Extension { get; set; }
    }
}
