using System.IO;
using System.Windows.Input;

namespace SolneNia.ViewModels.Generic
{
    /// <summary>
    /// Exports the textures of every swatch of a catalog item into one folder, named by each
    /// texture's BatchExportName with the swatch number, and imports them back from such a folder.
    /// </summary>
    public class BatchEditingViewModel : ViewModelBase
    {
        private readonly CatalogSims4CustomContent content;

        public BatchEditingViewModel(CatalogSims4CustomContent content)
        {
            this.content = content;
            BatchExportCommand = new GenericUserCommand(() => ExecuteBatchExport(null));
        }

        public ICommand BatchExportCommand { get; }

        public void ExecuteBatchExport(object parameter)
        {
            string folder = PickFolder();
            if (folder == null)
                return;
            foreach (var swatch in content.Swatches)
                foreach (var texture in swatch.ExportTextures)
                    texture.Export(FileFor(folder, texture, swatch));
        }

        /// <summary>
        /// Textures without a file of their name in the folder are left as they are.
        /// </summary>
        public void ExecuteBatchImport(object parameter)
        {
            string folder = PickFolder();
            if (folder == null)
                return;
            foreach (var swatch in content.Swatches)
                foreach (var texture in swatch.ExportTextures)
                {
                    string file = FileFor(folder, texture, swatch);
                    if (File.Exists(file))
                        texture.Import(file);
                }
        }

        private string PickFolder()
        {
            var result = content.Window.GetFolderPath(FilePickerOptions.Folder());
            return result.Result ? result.FolderPath ?? result.FileName : null;
        }

        private static string FileFor(string folder, Data.IO.Material.ISims4ShaderTexture texture, Sims4SwatchContent swatch) =>
            Path.Combine(folder, texture.BatchExportName(swatch.Index) + ".png");
    }
}
