/*
 * Edits one swatch of a catalog item: it wraps a swatch resource and builds, on first use, the
 * textures its materials reference, the colour and image thumbnail editors, and the commands that
 * import, export or blank a texture. Textures come from the material definitions the resource
 * lists, looked up in the global source. Each import or blank ends in OnTextureImported, which
 * refreshes bindings and may regenerate the catalog thumbnail. Colour properties pass through to
 * the colours editor, and most collections stay cached in fields until ReloadTextures or OnRefocus
 * clears them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using SolneNia.Data;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.ViewModels.Thumbnails;
using SolneNia.ViewModels.Objects;
using Xceed.Wpf.Toolkit;
using IResourceKey = SolneNia.Data.IO.Core.IResourceKey;
using Image = System.Drawing.Image;
using Tag = SolneNia.Data.IO.Tags.Tag;

namespace SolneNia.ViewModels.Generic
{
    public class Sims4SwatchContent : Sims4CustomContent, ISims4SwatchContent, ISwatchEditor
    {
        #region Public Variables

        /// <summary>
        /// Shader fields that InitTextures skips; created empty on first read, so it never returns
        /// null. Changing it does not rebuild a Textures list already built; ReloadTextures clears
        /// that cache.
        /// </summary>
        protected List<ShaderField> OmittedShaders
        {
            get
            {
                if (omitted_shaders == null)
                {
                    omitted_shaders = new List<ShaderField>();
                }

                return omitted_shaders;
            }
            set
            {
                // Compares list references, not contents, so assigning the same list again after
                // editing it raises nothing.
                if (Equals(OmittedShaders, value)) return;
                omitted_shaders = value;

                IsChanged = true;
                OnPropertyChanged(nameof(OmittedShaders));
            }
        }
        
        #endregion

        /// <summary>
        /// Subscribes to the resource before calling RemoveShaders; because RemoveShaders is
        /// virtual and called here, an override runs before any derived constructor body and must
        /// not depend on state set there.
        /// </summary>
        public Sims4SwatchContent(IResourceProvider remoteSource, IDBPFPackage localPackage, ISims4CustomContent parent, ISwatchResource swatchResource) : base(parent.Window, remoteSource, localPackage, parent)
        {
            swatch_resource = swatchResource;
            swatch_resource.PropertyChanged += SwatchResourceOnPropertyChanged;
            
            RemoveShaders();
        }

        /// <summary>
        /// Hook for derived swatches to react to edits of the wrapped resource; Dispose removes
        /// this subscription.
        /// </summary>
        protected virtual void SwatchResourceOnPropertyChanged(object sender, PropertyChangedEventArgs property_changed_event_args)
        {
            
        }
        
        #region Common Properties

        private IBitmap thumbnail;

        public CatalogSims4CustomContent CatalogRoot => Parent as CatalogSims4CustomContent;

        /// <summary>
        /// One-based position among the catalog root's swatches, e.g. the first swatch gives 0 + 1
        /// = 1, and a swatch not in the list gives -1 + 1 = 0; needs the parent to be a
        /// CatalogSims4CustomContent, since CatalogRoot is otherwise null.
        /// </summary>
        public int Index => CatalogRoot.Swatches.IndexOf(this) + 1;

        private ISwatchResource swatch_resource;

        private SwatchThumbnailViewModel selected_thumbnail;
        protected Sims4SwatchTextureBase _selectedTexture;
        private List<Sims4SwatchTextureBase> textures;
        private ICommand export_texture_command;
        private ICommand import_texture_command;
        private ObservableCollection<SwatchThumbnailViewModel> swatch_thumbnails;
        private SwatchThumbnailColorsViewModel swatch_thumbnail_colors;
        private SwatchThumbailImageViewModel swatch_thumbnail_image;
        private List<ShaderField> omitted_shaders;

        /// <summary>
        /// True when both thumbnail editors passed CanUseSwatchThumbnailType, so the view can offer
        /// a choice between them.
        /// </summary>
        public bool HasMultipleSwatchThumbnailTypes => SwatchThumbnails.Count > 1;

        public ObservableCollection<SwatchThumbnailViewModel> SwatchThumbnails
        {
            get
            {
                // Built once on first read; later reads return the same cached collection.
                if (swatch_thumbnails == null)
                {
                    InitSwatchThumbnailViewModels();
                }
                return swatch_thumbnails;
            }
        }

        public SwatchThumbnailColorsViewModel SwatchThumbnailColors
        {
            get
            {
                if (swatch_thumbnail_colors == null)
                {
                    swatch_thumbnail_colors = new SwatchThumbnailColorsViewModel(this);
                }
                return swatch_thumbnail_colors;
            }
            set
            {
                if (Equals(swatch_thumbnail_colors, value)) return;
                swatch_thumbnail_colors = value;

                IsChanged = true;
                
                // Colour values and commands are read through SwatchThumbnailColors, so every
                // property derived from it is raised again when it is replaced.
                OnPropertyChanged(nameof(SwatchThumbnails));
                OnPropertyChanged(nameof(HasMultipleSwatchThumbnailTypes));
                OnPropertyChanged(nameof(SelectedThumbnail));
                OnPropertyChanged(nameof(ColorA));
                OnPropertyChanged(nameof(ColorB));
                OnPropertyChanged(nameof(ColorC));
                OnPropertyChanged(nameof(HasColorA));
                OnPropertyChanged(nameof(HasColorB));
                OnPropertyChanged(nameof(HasColorC));
                OnPropertyChanged(nameof(ClearColorA));
                OnPropertyChanged(nameof(ClearColorB));
                OnPropertyChanged(nameof(ClearColorC));
                OnPropertyChanged(nameof(ChangeSource));
                OnPropertyChanged(nameof(SwatchThumbnailColors));
            }
        }

        public SwatchThumbailImageViewModel SwatchThumbnailImage
        {
            get
            {
                if (swatch_thumbnail_image == null)
                {
                    swatch_thumbnail_image = new SwatchThumbailImageViewModel(this);
                }
                return swatch_thumbnail_image;
            }
            set
            {
                if (Equals(swatch_thumbnail_image, value)) return;
                swatch_thumbnail_image = value;

                IsChanged = true;
                
                OnPropertyChanged(nameof(SwatchThumbnails));
                OnPropertyChanged(nameof(HasMultipleSwatchThumbnailTypes));
                OnPropertyChanged(nameof(SelectedThumbnail));
                OnPropertyChanged(nameof(SwatchThumbnailImage));
            }
        }

        /// <summary>
        /// Fills the collection in a fixed order, colours first and image second, so FirstOrDefault
        /// falls back to the colours editor. The field is assigned before SelectedThumbnail is
        /// read, so that getter, which reads SwatchThumbnails, finds it non-null and does not
        /// re-enter this method.
        /// </summary>
        protected virtual void InitSwatchThumbnailViewModels()
        {
            if (swatch_thumbnails == null)
            {
                swatch_thumbnails = new ObservableCollection<SwatchThumbnailViewModel>();
            }
            else
            {
                swatch_thumbnails.Clear();
            }

            if (CanUseSwatchThumbnailType(SwatchThumbnailColors))
            {
                swatch_thumbnails.Add(SwatchThumbnailColors);
            }
            if (CanUseSwatchThumbnailType(SwatchThumbnailImage))
            {
                swatch_thumbnails.Add(SwatchThumbnailImage);
            }

            // Only replaces a selection that is missing or no longer listed; with an empty list
            // this assigns null, which the setter ignores as unchanged.
            if (SelectedThumbnail == null || !swatch_thumbnails.Contains(SelectedThumbnail))
            {
                SelectedThumbnail = swatch_thumbnails.FirstOrDefault();
            }
        }

        /// <summary>
        /// Hook letting a derived swatch leave out an editor; the base accepts both.
        /// </summary>
        protected virtual bool CanUseSwatchThumbnailType(SwatchThumbnailViewModel stvm)
        {
            return true;
        }

        public SwatchThumbnailViewModel SelectedThumbnail
        {
            get
            {
                // Computed lazily: when the resource has a variant thumbnail instance above zero
                // the image editor is preferred; otherwise, or if that editor is not listed, the
                // first listed editor is used.
                if (selected_thumbnail == null)
                {
                    if (SwatchResource.VariantThumbnailInstance > 0)
                    {
                        selected_thumbnail = SwatchThumbnails.OfType<SwatchThumbailImageViewModel>().FirstOrDefault();
                    }

                    if (selected_thumbnail == null)
                    {
                        selected_thumbnail = SwatchThumbnails.FirstOrDefault();
                    }
                }
                return selected_thumbnail;
            }
            set
            {
                // Reference comparison; picking a different editor marks the swatch changed and
                // re-raises the list-related properties.
                if (value == selected_thumbnail) return;
                selected_thumbnail = value;

                IsChanged = true;
                
                OnPropertyChanged(nameof(SwatchThumbnails));
                OnPropertyChanged(nameof(HasMultipleSwatchThumbnailTypes));
                OnPropertyChanged(nameof(SelectedThumbnail));
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Takes the remote source and local package from the parent.
        /// </summary>
        public Sims4SwatchContent(ISims4CustomContent parent, ISwatchResource swatchResource) 
            : this(parent.RemoteSource, parent.LocalPackage, parent, swatchResource)
        {
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Virtual method for removing various extra shaders.
        /// </summary>
        public virtual void RemoveShaders()
        {
            
        }
        
        /// <summary>
        /// Gets the <see cref="ISwatchResource"/> object.
        /// </summary>
        public ISwatchResource SwatchResource => swatch_resource;
        
        /// <summary>
        /// Both, like Index, require the parent to be a CatalogSims4CustomContent.
        /// </summary>
        public CatalogThumbnailManager CatalogThumbnailManager => CatalogRoot.CatalogThumbnailManager;
        public PackIconManager PackIconManager => CatalogRoot.PackIconManager;
        
        #endregion

        #region Thumbnail Providers

        /// <summary>
        /// Display label for a material, e.g. index 2 gives "Material 2".
        /// </summary>
        public virtual string MaterialName(int index) => $"Material {index}";

        /// <summary>
        /// Walks every item of every material definition and keeps items whose field is not
        /// omitted, that have a texture, and whose texture key resolves in the global source; each
        /// kept item becomes a model through CreateTextureModel.
        /// </summary>
        protected virtual void InitTextures()
        {
            List<Sims4SwatchTextureBase> textures = new List<Sims4SwatchTextureBase>();

            // Materialised once so each material lookup runs a single time per build.
            var material_defs = MaterialDefinitions.ToList();

            foreach (var mat in material_defs)
            {
                foreach (var item in mat.Material.Items)
                {
                    if (OmittedShaders.Contains(item.Field))
                    {
                        continue;
                    }

                    var texture = item.Texture;
                    if (texture == null)
                    {
                        continue;
                    }

                    var src = GlobalSource.Find(texture.Key);
                    if (src == null)
                    {
                        continue;
                    }

                    var swtc = CreateTextureModel(item);
                    textures.Add(swtc);
                }
            }

            // Distinct uses Sims4SwatchTexture equality, which compares keys, so two material
            // items pointing at the same texture key collapse into the first one found.
            textures = textures.Distinct().ToList();

            // Numbers only types that occur more than once: two DiffuseMap textures get "[1]: "
            // and "[2]: " in list order, while a type that occurs once keeps its prefix unchanged.
            foreach (var array in textures.OfType<Sims4SwatchTexture>().GroupBy(x => x.TextureType))
            {
                if (array.Count() <= 1)
                {
                    continue;
                }

                int i = 1;
                foreach (var tex in array)
                {
                    tex.Prefix = $"[{i++}]: ";
                }
            }

            // Sorted by the enum name as text rather than its numeric value, then by prefix; only
            // Sims4SwatchTexture instances pass the filter. Assigning through the setter raises
            // the Textures change.
            Textures = textures.OfType<Sims4SwatchTexture>()
                .OrderBy(x => x.TextureType.ToString()).ThenBy(x => x.Prefix).OfType<Sims4SwatchTextureBase>().ToList();
        }

        /// <summary>
        /// Override point for derived swatches that need their own texture model; the base passes
        /// this swatch as parent.
        /// </summary>
        protected virtual Sims4SwatchTexture CreateTextureModel(ShaderData x)
        {
            return new Sims4SwatchTexture(this.RemoteSource, this.LocalPackage, this, x);
        }

        /// <summary>
        /// Gets or sets the selected texture.
        /// </summary>
        /// <value>
        /// The selected texture.
        /// </value>
        public virtual Sims4SwatchTextureBase SelectedTexture
        {
            get
            {
                // Defaults to the first texture in sorted order, or null when the list is empty.
                if (_selectedTexture == null)
                {
                    _selectedTexture = Textures.FirstOrDefault();
                }

                return _selectedTexture;
            }
            set
            {
                if (Equals(value, _selectedTexture)) return;
                _selectedTexture = value;

                IsChanged = true;
                
                // Raised so bindings re-read the import command for the new selection;
                // DefaultTexture is raised only when the new selection is the default texture.
                OnPropertyChanged(nameof(ImportTextureCommand));
                OnPropertyChanged(nameof(SelectedTexture));
                if (DefaultTexture == _selectedTexture)
                {
                    OnPropertyChanged(nameof(DefaultTexture));
                }
            }
        }

        /// <summary>
        /// Gets the default texture.
        /// </summary>
        /// <value>
        /// The default texture.
        /// </value>
        public virtual Sims4SwatchTextureBase DefaultTexture => Textures.OfType<Sims4SwatchTexture>().FirstOrDefault(x => x.TextureType == ShaderField.DiffuseMap);

        /// <summary>
        /// Deferred query, so each enumeration repeats the lookups. A resource that is not a
        /// material list gives an empty sequence, and keys missing from the global source are
        /// dropped instead of yielding nulls.
        /// </summary>
        public virtual IEnumerable<MaterialDefinition> MaterialDefinitions
        {
            get
            {
                var mrs = SwatchResource as IMaterialListResource;
                if (mrs == null)
                {
                    return Enumerable.Empty<MaterialDefinition>();
                }

                return mrs.Materials.Select(x =>
                {
                    var src = this.GlobalSource.Find(x.Key);
                    if (src == null)
                        return null;

                    return src.Data<MaterialDefinition>();
                }).Where(x => x != null);
            }
        }
        
        /// <summary>
        /// Built by InitTextures on first read, and again after ReloadTextures clears the field.
        /// </summary>
        public virtual List<Sims4SwatchTextureBase> Textures
        {
            get
            {
                if (textures == null)
                {
                    InitTextures();
                }
                return textures;
            }
            protected set
            {
                textures = value;

                OnPropertyChanged(nameof(Textures));
            }
        }

        /// <summary>
        /// Gets the export texture command.
        /// </summary>
        /// <value>
        /// The export texture command.
        /// </value>
        public ICommand ExportTextureCommand
        {
            get
            {
                if (export_texture_command == null)
                {
                    export_texture_command = new GenericUserCommand(CanExportTexture, ExecuteExportTexture);
                }
                return export_texture_command;
            }
        }

        /// <summary>
        /// Checks whether extracting a texture is possible
        /// </summary>
        protected virtual bool CanExportTexture()
        {
            // Only checks that a texture is selected; its image is read when the command runs.
            return SelectedTexture != null;
        }

        /// <summary>
        /// Exports the current texture
        /// </summary>
        protected virtual void ExecuteExportTexture()
        {
            // Passes the texture's raw image bytes, unconverted, to the window's DDS save.
            SaveDDS(SelectedTexture.Image.RawImageData);
        }

        #endregion

        #region Command Overrides

        public ICommand ImportTextureCommand
        {
            get
            {
                if (import_texture_command == null)
                {
                    import_texture_command = new GenericUserCommand(CanImportTexture, ExecuteImportTexture);
                }
                return import_texture_command;
            }
        }

        /// <summary>
        /// Hook for derived swatches; the base asks for no alpha.
        /// </summary>
        protected virtual bool RequireAlpha()
        {
            return false;
        }

        /// <summary>
        /// Checks whether we can import a new texture
        /// </summary>
        /// <param name="parameter"></param>
        private bool CanImportTexture(object parameter)
        {
            // A texture passed as the command parameter wins over the selection; import is refused
            // when that texture is read-only, which for Sims4SwatchTexture means its key is not in
            // the local package.
            var tex = parameter as Sims4SwatchTextureBase ?? SelectedTexture;

            return tex != null && !tex.IsReadonly;
        }

        /// <summary>
        /// Imports a new texture
        /// </summary>
        /// <param name="parameter"></param>
        protected virtual async void ExecuteImportTexture(object parameter)
        {
            // Resolves the target the same way as CanImportTexture, so the command parameter may
            // name a texture other than the selected one.
            Sims4SwatchTextureBase tex = parameter as Sims4SwatchTextureBase ?? SelectedTexture;

            var alpha = this.RequireAlpha();

            var ofd = Window.GetOpenFilepath(FilePickerOptions.TextureFilePicker());
            // A cancelled picker does nothing; otherwise the import runs under the window's
            // loading indicator, and OnTextureImported follows only once it completes.
            if (ofd.Result)
            {
                await Window.BeginLoading(SolneNia.Resources.Strings.generic_loading, () => tex.Import(ofd.FileName));
                OnTextureImported();
            }
        }

        /// <summary>
        /// Refreshes whatever shows the texture after an import or blank: a mesh swatch tells its
        /// parent that the selected swatch changed, the selected texture and its image are raised
        /// again, and a swatch that generates thumbnails replaces the catalog thumbnail when it
        /// asks to.
        /// </summary>
        public virtual void OnTextureImported()
        {
            if (this is IMesh)
            {
                (Parent as ViewModelBase)?.OnPropertyChanged(nameof(IObject.SelectedSwatch));
            }

            if (SelectedTexture != null)
            {
                OnPropertyChanged(nameof(SelectedTexture));

                SelectedTexture.OnPropertyChanged(nameof(SelectedTexture.Image));
            }

            if (this is IGenerateThumbnails gt && gt.ShouldGenerateThumbnail(SelectedTexture))
            {
                CatalogThumbnailManager.CatalogThumbnail = gt.GenerateThumbnail(SelectedTexture);
            }
        }

        protected void SaveDDS(byte[] dds)
        {
            Window.PutDDS(dds);
        }

        #endregion

        /// <summary>
        /// Only clears the cache, so the next read of Textures rebuilds the list; no change is
        /// raised here, and SelectedTexture keeps its current object.
        /// </summary>
        public virtual void ReloadTextures()
        {
            textures = null;
        }

        /// <summary>
        /// Gets all shader textures which can be exported.
        /// </summary>
        public virtual IEnumerable<ISims4ShaderTexture> ExportTextures
        {
            get
            {
                // Limited to diffuse textures.
                return Textures.Where(x => x.ShaderField == ShaderField.DiffuseMap);
            }
        }

        /// <summary>
        /// Unhooks the resource event first, then disposes the thumbnail editors, each texture and
        /// finally the resource itself when it is disposable, so the resource's lifetime ends with
        /// this swatch.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            if (swatch_resource != null)
            {
                swatch_resource.PropertyChanged -= SwatchResourceOnPropertyChanged;
            }

            swatch_thumbnail_colors?.Dispose();
            swatch_thumbnail_image?.Dispose();

            if (textures != null)
            {
                foreach (var tex in textures)
                {
                    tex.Dispose();
                }
                textures.Clear();
            }

            if (thumbnail != null)
            {
                thumbnail.Dispose();
                thumbnail = null;
            }

            (swatch_resource as IDisposable)?.Dispose();
        }

        public bool ShowSwatchNumbers => CatalogRoot.ShowSwatchNumbers;

        /// <summary>
        /// Called when swatch order or the numbering setting changes, so bound labels re-read both
        /// values.
        /// </summary>
        public void RefreshIndex()
        {
            OnPropertyChanged(nameof(Index));
            OnPropertyChanged(nameof(ShowSwatchNumbers));
        }

        /// <summary>
        /// Clears the field directly rather than through the setter, so IsChanged is not set; the
        /// next read recomputes the preferred editor.
        /// </summary>
        public void OnRefocus()
        {
            selected_thumbnail = null;
            OnPropertyChanged(nameof(SelectedThumbnail));
        }

        public ICommand BlankTextureCommand
        {
            get
            {
                if (blank_texture_command == null)
                {
                    blank_texture_command = new GenericUserCommand(CanExecuteBlankTexture, ExecuteBlankTexture);
                }
                return blank_texture_command;
            }
            set
            {
                if (Equals(blank_texture_command, value)) return;
                blank_texture_command = value;

                IsChanged = true;
                OnPropertyChanged(nameof(BlankTextureCommand));
            }
        }
        private ICommand blank_texture_command;

        /// <summary>
        /// A missing key gives a lifted null comparison, which is false, so the result is never
        /// null.
        /// </summary>
        public virtual bool CanExecuteBlankTexture(object context)
        {
            if (SelectedTexture == null)
                return false;

            // pointless to blank out an unnamed texture
            return SelectedTexture?.Key?.Instance > 0;
        }

        public virtual void ExecuteBlankTexture(object context)
        {
            var texture = this.SelectedTexture;
            if (texture == null)
                return;

            // Dereference is virtual with an empty base body, so what changes depends on the
            // texture type; OnTextureImported then refreshes bindings and the thumbnail.
            texture.Dereference();

            OnTextureImported();
        }

        /// <summary>
        /// Base swatches expose no tags.
        /// </summary>
        public virtual IEnumerable<Tag> Tags => Enumerable.Empty<Tag>();

        public List<Color> SwatchColors
        {
            // Stored on the resource itself; the setter compares list references.
            get { return SwatchResource.SwatchColors; }
            set
            {
                if (Equals(SwatchColors, value)) return;
                SwatchResource.SwatchColors = value;

                IsChanged = true;
                OnPropertyChanged(nameof(SwatchColors));
            }
        }

        public Color ColorA
        {
            // The colours live on the colours editor, reached through the lazy property, so a
            // first read creates that editor.
            get { return ((ISwatchEditor) SwatchThumbnailColors).ColorA; }
            set
            {
                // Compared through the getter, so an unchanged colour raises nothing; a change
                // also marks this swatch changed.
                if (ColorA == value) return;
                ((ISwatchEditor) SwatchThumbnailColors).ColorA = value;

                IsChanged = true;
                OnPropertyChanged(nameof(ColorA));
            }
        }

        public Color ColorB
        {
            get { return ((ISwatchEditor) SwatchThumbnailColors).ColorB; }
            set
            {
                if (ColorB == value) return;
                ((ISwatchEditor) SwatchThumbnailColors).ColorB = value;

                IsChanged = true;
                OnPropertyChanged(nameof(ColorB));
            }
        }

        public Color ColorC
        {
            get { return ((ISwatchEditor) SwatchThumbnailColors).ColorC; }
            set
            {
                if (ColorC == value) return;
                ((ISwatchEditor) SwatchThumbnailColors).ColorC = value;

                IsChanged = true;
                OnPropertyChanged(nameof(ColorC));
            }
        }

        public bool HasColorA => ((ISwatchEditor) SwatchThumbnailColors).HasColorA;
        public bool HasColorB => ((ISwatchEditor) SwatchThumbnailColors).HasColorB;
        public bool HasColorC => ((ISwatchEditor) SwatchThumbnailColors).HasColorC;
        public ICommand ClearColorA => ((ISwatchEditor) SwatchThumbnailColors).ClearColorA;
        public ICommand ClearColorB => ((ISwatchEditor) SwatchThumbnailColors).ClearColorB;
        public ICommand ClearColorC => ((ISwatchEditor) SwatchThumbnailColors).ClearColorC;
        /// <summary>
        /// Like ColorA, ColorB and ColorC, this goes through the lazy property, so it also works
        /// before the colour view model exists.
        /// </summary>
        public INotifyPropertyChanged ChangeSource => ((ISwatchEditor) SwatchThumbnailColors).ChangeSource;
    }
}
