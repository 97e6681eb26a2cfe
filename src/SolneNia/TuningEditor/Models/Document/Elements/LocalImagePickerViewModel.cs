/*
 * Manages the DST image resources of the current document's package: it lists them and offers
 * commands to add, replace, export and delete images. Every changing command writes to
 * AppModel.Instance.CurrentDocument.Package, then calls Search(null) to rebuild FilteredItems
 * before choosing the new SelectedItem, so the lookup sees the change. Items carry the instance as
 * decimal text and its hex form as Name. The commands parse that decimal text back into the key.
 */
using SolneNia.Data;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;
using SolneNia.TuningEditor.Data;
using SolneNia.Util;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;
using SolneNia.Core;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class LocalImagePickerViewModel : EditorPickerViewModel<ImageReference>
    {
        private ICommand _addImage;
        private ICommand _importImage;
        private ICommand _exportImage;
        private ICommand _deleteImage;

        public LocalImagePickerViewModel( )
        {
            Title = "Current Package";
            Tooltip = "Includes all images in this package only.";

            FilterText = string.Empty;
            AddImage = new GenericUserCommand( ( ) =>
            {
                //Add New Image
                IFilePickerResult result = Window.GetOpenFilepath( FilePickerOptions.PngFilePicker( ) );
                if ( result.Result )
                {
                    // The instance is the 64-bit FNV hash of the path plus the current time text,
                    // with InstanceHighBit set. The default DateTime text changes once a second,
                    // so adding the same path twice within one second gives the same instance.
                    ulong instance = (FNV.Hash64( result.FileName + DateTime.Now.ToString() ) | CloneEngine.InstanceHighBit);
                    DSTImageResource new_image = new DSTImageResource( new ResourceKey( DSTImageResource.Type, 0, instance ) )
                    {
                        RawImageData = TC.DDS.CompressImage( result.FileName )
                    };
                    // The new resource uses group 0 and is stored Zlib-compressed.
                    AppModel.Instance.CurrentDocument.Package.Add( new_image, DBPFCompressionType.Zlib );
                    Search( null );
                    // Instance is matched as decimal text, the form FindItems produces.
                    SelectedItem = FilteredItems.FirstOrDefault( x => x.Instance == instance.ToString( ) );
                    // Name and Path are set only on this list item; the next Search rebuilds the
                    // items, and Name reverts to the hex instance.
                    SelectedItem.Name = Path.GetFileName( result.FileName );
                    SelectedItem.Path = Path.GetFileName( result.FileName );
                }
            } );
            ImportImage = new GenericUserCommand( ( ) => SelectedItem != null, ( ) =>
            {
                IFilePickerResult result = Window.GetOpenFilepath( FilePickerOptions.PngFilePicker( ) );
                if ( result.Result )
                {
                    // Instance is the decimal text from FindItems, so "255" parses back to 255.
                    ulong instance = ulong.Parse( SelectedItem.Instance );
                    // An existing resource keeps its key and only its image data is replaced; if
                    // none exists, a new one is made with GroupHighBit as its group.
                    DSTImageResource image = AppModel.Instance.CurrentDocument.PackageSource.Find( DSTImageResource.Type, instance )?.Data<DSTImageResource>( ) ?? new DSTImageResource( new ResourceKey( DSTImageResource.Type, CloneEngine.GroupHighBit, instance ) );
                    image.RawImageData = TC.DDS.CompressImage( result.FileName );
                    AppModel.Instance.CurrentDocument.Package.Add( image, DBPFCompressionType.Zlib );
                    Search( null );
                    SelectedItem = FilteredItems.FirstOrDefault( x => x.Instance == instance.ToString( ) );
                    SelectedItem.Name = Path.GetFileName( result.FileName );
                    SelectedItem.Path = Path.GetFileName( result.FileName );
                }
            } );
            ExportImage = new GenericUserCommand( ( ) => SelectedItem != null, ( ) =>
            {
                ulong instance = ulong.Parse( SelectedItem.Instance );
                // The default file name comes from Name, which is the hex instance such as
                // "00000000000000FF" unless it was just set from an import.
                DSTImageResource image_data = AppModel.Instance.CurrentDocument.PackageSource.Find( DSTImageResource.Type, instance ).Data<DSTImageResource>( );
                if ( image_data == null )
                {
                    return;
                }

                FilePickerOptions pickerOptions = FilePickerOptions.PngFilePicker( );
                pickerOptions.DefaultFilepath = Path.GetFileName( SelectedItem.Name.Replace( '\\', Path.DirectorySeparatorChar ) );
                IFilePickerResult result = Window.GetSaveFilepath( pickerOptions );
                if ( result.Result )
                {
                    // Converts the stored DDS data to the format of the chosen extension before
                    // writing.
                    byte[] ddsData = TC.ConvertData( "dds", Path.GetExtension( result.FileName ), image_data.RawImageData, true );
                    using ( FileStream fs = File.Create( result.FileName ) )
                    {
                        fs.Write( ddsData, 0, ddsData.Length );
                    }
                    UserFileUtil.ShowFile( result.FileName );
                }
            } );
            // Does nothing when the selected instance has no resource in the package source.
            DeleteImage = new GenericUserCommand( ( ) => SelectedItem != null, ( ) =>
            {
                ulong instance = ulong.Parse( SelectedItem.Instance );
                IResourceHandle image_data = AppModel.Instance.CurrentDocument.PackageSource.Find( DSTImageResource.Type, instance );
                if ( image_data != null )
                {
                    AppModel.Instance.CurrentDocument.Package.Remove( image_data );
                    Search( null );
                    // Selects the first remaining item, or null when the package has no images
                    // left.
                    SelectedItem = FilteredItems.FirstOrDefault( );
                }
            } );
        }
        /// <summary>
        /// Builds one item per DST image in the package source. Instance 255 yields Instance "255"
        /// and Name "00000000000000FF".
        /// </summary>
        protected override System.Collections.Generic.IEnumerable<ImageReference> FindItems( string str )
        {
            return AppModel.Instance.CurrentDocument.PackageSource.FindAllByType( DSTImageResource.Type ).Select( x => new ImageReference
            {
                Type = DSTImageResource.TuningType, Group = x.Group, Instance = x.Instance.ToString( ), Name = x.Instance.ToString( "X16" )
            } );
        }
        public ICommand AddImage
        {
            get => _addImage;
            set
            {
                // Each command setter stores only a different instance, then marks the view model
                // changed and raises PropertyChanged.
                if ( Equals( _addImage, value ) )
                {
                    return;
                }
                _addImage = value;
                IsChanged = true;
                OnPropertyChanged( nameof( AddImage ) );
            }
        }
        public ICommand ImportImage
        {
            get => _importImage;
            set
            {
                if ( Equals( _importImage, value ) )
                {
                    return;
                }
                _importImage = value;
                IsChanged = true;
                OnPropertyChanged( nameof( ImportImage ) );
            }
        }
        public ICommand ExportImage
        {
            get => _exportImage;
            set
            {
                if ( Equals( _exportImage, value ) )
                {
                    return;
                }
                _exportImage = value;
                IsChanged = true;
                OnPropertyChanged( nameof( ExportImage ) );
            }
        }
        public ICommand DeleteImage
        {
            get => _deleteImage;
            set
            {
                if ( Equals( _deleteImage, value ) )
                {
                    return;
                }
                _deleteImage = value;
                IsChanged = true;
                OnPropertyChanged( nameof( DeleteImage ) );
            }
        }
    }
}
