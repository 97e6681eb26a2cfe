/*
 * Offers every image from TuningEditorData's icon repository in a picker titled "All", and lets
 * the user save the selected image's preview to disk. The export command converts the preview's
 * raw data from DDS to the format implied by the chosen file's extension, writes it, then reveals
 * the file. Listing filters by name plus instance in the same way as the other pickers.
 */
using SolneNia.Data.IO.Images;
using SolneNia.Shared.ViewModels.Tuning.Data.Interfaces;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;
using SolneNia.TuningEditor.Data;
using SolneNia.Util;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.IO;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class GlobalImagePickerViewModel : EditorPickerViewModel<ImageReference>
    {
        private ICommand _exportImage;

        public GlobalImagePickerViewModel( )
        {
            Title = "All";
            FilterText = string.Empty;
            Tooltip = "Includes all images in this package, packages in the same folder, and packages in your game files..";

            // The command is enabled only while an item is selected; a selection with no Preview
            // does nothing.
            ExportImage = new GenericUserCommand( ( ) => SelectedItem != null, ( ) =>
            {
                Sims4Image image = SelectedItem.Preview;
                if ( image == null )
                {
                    return;
                }

                FilePickerOptions pickerOptions = FilePickerOptions.PngFilePicker( );
                // The default file name is the last segment of Name after backslashes become the
                // platform separator, so "icons\star" suggests "star" on any platform.
                pickerOptions.DefaultFilepath = Path.GetFileName( SelectedItem.Name.Replace( '\\', Path.DirectorySeparatorChar ) );
                IFilePickerResult result = Window.GetSaveFilepath( pickerOptions );
                if ( result.Result )
                {
                    byte[] ddsData = TC.ConvertData( "dds", Path.GetExtension( result.FileName ), image.RawImageData, true );
                    // File.Create overwrites any existing file at the chosen path.
                    using ( FileStream fs = File.Create( result.FileName ) )
                    {
                        fs.Write( ddsData, 0, ddsData.Length );
                    }
                    UserFileUtil.ShowFile( result.FileName );
                }
            } );
        }
        public ICommand ExportImage
        {
            get => _exportImage;
            set
            {
                if (Equals(_exportImage, value)) {
                    return;
                }
                _exportImage = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ExportImage));
            }
        }
        public IIconrepository IconRepository => TuningEditorData.IconRepository;
        protected override IEnumerable<ImageReference> FindItems( string x )
        {
            ImageReference[] images = IconRepository.FindAll().ToArray();

            // Matches come back in repository order, unsorted.
            if ( !string.IsNullOrEmpty(x))
            {
                // Filter by name and instance
                return images.Where( y => (y.Name.ToLower() + y.Instance.ToString( )).Contains(x.ToLower())).ToArray();
            }

            return images;
        }
    }
}
