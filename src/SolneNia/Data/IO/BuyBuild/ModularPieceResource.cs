/*
 * Defines a small generic wrapper that boxes a struct value behind a property, and a build-mode
 * piece resource that extends the swatch resource with aural materials and two model keys. The
 * resource's binary form is a version word, then the shared Common block, the aural materials, and
 * two keys handled by ReadITG and WriteITG; Write emits the same sequence. The default constructor
 * builds its key from the class's type id.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class ValueItem<T> where T : struct
    {
        public T Value { get; set; }

        public ValueItem()
        {
        }

        public ValueItem(T v)
        {
            Value = v;
        }

        public override string ToString()
        {
            return $"{Value}";
        }
    }

    public class ModularPieceResource : BuyBuildSwatchResource
    {
        public static uint Type = 0xA0451CBD;

        private AuralMaterials _auralMaterials;
        public AuralMaterials AuralMaterials
        {
            get => _auralMaterials;
            set
            {
                // Equals(object, object) skips the assignment when the new value equals the
                // current one, so no change is flagged or announced.
                if (Equals(_auralMaterials, value)) return;
                _auralMaterials = value;
                IsChanged = true;
                OnPropertyChanged("AuralMaterials");
            }
        }

        private ResourceKey _modelKey1;
        public ResourceKey ModelKey1
        {
            get => _modelKey1;
            set
            {
                if (Equals(_modelKey1, value)) return;
                _modelKey1 = value;
                IsChanged = true;
                OnPropertyChanged("ModelKey1");
            }
        }

        private ResourceKey _modelKey2;
        public ResourceKey ModelKey2
        {
            get => _modelKey2;
            set
            {
                if (Equals(_modelKey2, value)) return;
                _modelKey2 = value;
                IsChanged = true;
                OnPropertyChanged("ModelKey2");
            }
        }  
        
        public ModularPieceResource() 
            : this(new ResourceKey(Type))
        {
        }

        /// <summary>
        /// The three members are created here because Read deserializes into these existing objects
        /// instead of replacing them.
        /// </summary>
        public ModularPieceResource(IResourceKey key) : base(key)
        {
            AuralMaterials = new AuralMaterials();
            ModelKey1 = new ResourceKey();
            ModelKey2 = new ResourceKey();
        }

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);
            Version = r.ReadUInt32();
            // The version is checked through CheckVersion before any body bytes are parsed.
            this.CheckVersion(4, 0);

            Common.Read(stream);
            AuralMaterials.Read(stream);

            ModelKey1.ReadITG(r);
            ModelKey2.ReadITG(r);

            // The stream is moved to its end, so any bytes after the second key are skipped and
            // the caller sees the stream fully consumed.
            stream.Position = stream.Length;
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            // Write emits whatever Version was read or set, and does not reposition the stream
            // afterwards.
            w.Write(Version);

            Common.Write(stream);
            AuralMaterials.Write(stream);  
            
            ModelKey1.WriteITG(w);
            ModelKey2.WriteITG(w);
        }
    }
}
