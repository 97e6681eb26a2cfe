/*
 * Base class for image resources. Subclasses supply an extension and may override the raw image
 * and mask bytes. By default Data is the image, there is no mask, and bitmaps are built by loading
 * those bytes into a fresh TC image. A static constructor scans the assembly once and maps each
 * concrete subclass's Type value to its extension.
 */
using SolneNia.Data.IO.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Images
{
    public abstract class Sims4Image : BasicResource, IImagePreview
    {
        /// <summary>
        /// Filled by the static constructor. Keys come from the public Type fields, and values are
        /// the Extension of an instance made only for this purpose.
        /// </summary>
        public static Dictionary<uint, string> ImageExtensionMap;
        protected Sims4Image()
        :base()
        {
        }
        protected Sims4Image(uint type)
            : base(type)
        {
        }
        
        protected Sims4Image(IResourceKey key)
            : base(key)
        {
        }
        public virtual void ClearCache()
        {
        }
        [JsonIgnore]
        [Browsable(false)]
        public abstract string Extension
        {
            get;
        }
        [JsonIgnore]
        [Browsable(false)]
        public virtual string MaskExtension =>
        Extension;

        [JsonIgnore]
        [Browsable(false)]
        public virtual byte[] RawImageData
        {
            get => Data;
            set => Data = value;
        }
        [JsonIgnore]
        [Browsable(false)]

        public virtual bool HasMask => false;
        [JsonIgnore]
        [Browsable(false)]

        public virtual byte[] RawMaskData { get => new byte[0]; set { } }
        [JsonIgnore]
        [Browsable(false)]

        public virtual bool RequiresAlpha => false;
        [JsonIgnore]
        [Browsable(false)]

        public virtual IBitmap Bitmap 
        { 
            get
            {
                // Each access builds a new bitmap from the current bytes, and nothing is cached.
                IBitmap bmp = TC.CreateImage();
                bmp.LoadBytes(RawImageData);
                return bmp;
            }
        }
        [JsonIgnore]
        [Browsable(false)]

        public virtual IBitmap MaskBitmap
        {
            get
            {
                IBitmap bmp = TC.CreateImage();
                bmp.LoadBytes(RawMaskData);
                return bmp;
            }
        }
        static Sims4Image()
        {
            // Only non-abstract subclasses that have both a parameterless constructor and a field
            // named Type are included. Each one is instantiated once here, the field must hold a
            // uint for the cast to succeed, and ToDictionary throws if two types share a Type
            // value.
            ImageExtensionMap = (from t in typeof(Sims4Image).Assembly.GetTypes()
                                 where typeof(Sims4Image).IsAssignableFrom(t) && !t.IsAbstract
                                 let ctor = t.GetConstructor(new Type[0])
                                 where ctor != null
                                 let type_field = t.GetField("Type")
                                 where type_field != null
                                 let inst = (Sims4Image)ctor.Invoke(new object[0])
                                 let type_id = (uint)type_field.GetValue(null)
                                 let ext = inst.Extension
                                 select new { type_id = type_id, ext = ext }).ToDictionary(x => x.type_id, y => y.ext);
        }

        IBitmap IImagePreview.PreviewImage => Bitmap;
    }
}
