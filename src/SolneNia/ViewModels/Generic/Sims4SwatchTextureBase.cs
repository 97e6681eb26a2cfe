using SolneNia.Data;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using System;
using System.IO;

namespace SolneNia.ViewModels.Generic
{
    /// <summary>
    /// Base for one texture entry of a swatch: lookup, import and export of its image and optional
    /// mask.
    /// </summary>
    public abstract class Sims4SwatchTextureBase : Sims4CustomContent, ISims4ShaderTexture
    {
        #region Public Variables

        public abstract ShaderField ShaderField { get; }
        public abstract string Name { get; }

        #endregion

        protected Sims4SwatchTextureBase(ISims4CustomContent parent)
            : this(parent.RemoteSource, parent.LocalPackage, parent)
        {
        }

        protected Sims4SwatchTextureBase(IResourceProvider remoteSource, IDBPFPackage localPackage, ISims4CustomContent parent)
            : base(parent.Window, remoteSource, localPackage, parent)
        {
        }

        /// <summary>
        /// Throws if the parent is not a Sims4SwatchContent.
        /// </summary>
        public Sims4SwatchContent SwatchParent => (Sims4SwatchContent)Parent;

        public virtual bool IsLocal
        {
            get
            {
                return LocalSource?.Find(Key) != null;
            }
        }

        public virtual bool IsReadonly
        {
            get
            {
                return !IsLocal;
            }
        }

        public virtual Sims4Image Image
        {
            get
            {
                return ((CatalogSims4CustomContent)Root).FindResource<DSTImageResource>(Key);
            }
        }

        /// <summary>
        /// Imports the specified texture file.
        /// </summary>
        /// <param name="file">The file.</param>
        public virtual void Import(string file)
        {
            string original = file;

            // Masked images take a companion "name.mask.ext" file; a mask file that is passed in
            // directly is swapped for its main file.
            if (Image.HasMask)
            {
                // A ".mask" at index 0 is not counted, so only names that contain it after the
                // first character are treated as mask files.
                string file2 = file.IndexOf(".mask", StringComparison.Ordinal) > 0 ? file : string.Empty;

                // the mask file was also exported in case the file loaded from batch.csv
                // remove it since the conversion process will assume the mask file is a DDS file
                if (File.Exists(file2))
                {
                    file = file2.Replace(".mask", "");
                }
                else
                {
                    file2 = original.Replace(Path.GetExtension(original), ".mask" + Path.GetExtension(original));
                }

                // there might be a mask file that sits by itself
                if (File.Exists(file2))
                {
                    Image.RawMaskData = TC.ConvertData(file2, Image.MaskExtension, true);
                }

                // if there is no mask, create one using the alpha of the default texture
                byte[] bytes = Image.RawMaskData;

                // With no mask found, one is built from the diffuse texture's alpha, scaled to
                // this image's size; this needs a default texture to exist.
                if (bytes == null || bytes.Length == 0)
                {
                    if (SwatchParent != null)
                    {
                        var bitamp = SwatchParent.DefaultTexture.Image.Bitmap.ExtractAlphaMask()
                            .Resize(Image.Bitmap.Width, Image.Bitmap.Height);
                        Image.RawMaskData = bitamp.SaveBytes();
                    }
                }
            }
            Image.RawImageData = TC.ConvertData(file, Image.Extension, true);
        }

        /// <summary>
        /// Exports the current raw texture data to the specified file path.
        /// </summary>
        /// <param name="file">The file.</param>
        public virtual void Export(string @file)
        {
            var image = Image;
            // When conversion gives null, a blank default image is written instead, so the main
            // file is always created.
            byte[] tex_data = TC.ConvertData(image.Extension, Path.GetExtension(@file), image.RawImageData, image.RequiresAlpha) ?? DefaultTextureForType();
            byte[] mask_data = null;

            if (image.HasMask)
            {
                mask_data = TC.ConvertData(image.MaskExtension, Path.GetExtension(@file), image.RawMaskData, image.RequiresAlpha);
            }

            if (tex_data != null)
            {
                using (FileStream writer = File.Create(@file))
                {
                    writer.Write(tex_data, 0, tex_data.Length);
                }
            }

            if (mask_data != null)
            {
                // The mask is written beside the main file as "name.mask.ext", the form Import
                // looks for.
                using (FileStream writer = File.Create(@file.Replace(Path.GetFileName(@file), Path.GetFileNameWithoutExtension(file) + ".mask" + Path.GetExtension(@file))))
                {
                    writer.Write(mask_data, 0, mask_data.Length);
                }
            }
        }

        /// <summary>
        /// Gets the unique key for the current resource.
        /// </summary>
        /// <value>
        /// The key.
        /// </value>
        public virtual IResourceKey Key => Image?.Key;

        /// <param name="index"></param>
        public virtual string BatchExportName(int index)
        {
            return $"{Name}_{index}";
        }

        private string prefix;
        public string Prefix
        {
            get
            {
                return prefix;
            }
            set
            {
                if (string.Equals(prefix, value, StringComparison.Ordinal)) return;
                prefix = value;

                IsChanged = true;

                OnPropertyChanged(nameof(Prefix));
            }
        }

        /// <summary>
        /// Resets the current texture to it's original game package.
        /// </summary>
        public virtual void Dereference()
        {
        }

        /// <summary>
        /// Move the texture to a new package.
        /// </summary>
        public virtual void MakeLocal(bool renumber)
        {
            bool is_local = IsLocal;
        }

        /// <summary>
        /// Changes the texture to a blank texture.
        /// </summary>
        public virtual void MakeBlank()
        {
        }

        /// <summary>
        /// Determines whether this texture can generate blank images.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this texture can generate blank images; otherwise, <c>false</c>.
        /// </value>
        public bool CanGenerateBlank => ShaderField != ShaderField.DiffuseMap;

        /// <summary>
        /// A 512×512 blank image with alpha, used when export has no converted data.
        /// </summary>
        public virtual byte[] DefaultTextureForType()
        {
            var blank = TC.CreateImage(512, 512, true, null);

            return blank.SaveBytes();
        }
    }
}
