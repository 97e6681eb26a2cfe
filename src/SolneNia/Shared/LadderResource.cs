/*
 * Models a ladder build resource whose binary Read and Write mirror each other field for field.
 * Each property setter ignores an equal value; otherwise it stores the value, sets IsChanged and
 * raises a change notification, so any edit marks the resource dirty. Read fills the properties in
 * stream order. AllModels exposes the model keys to code working through IBuyBuildModelResource.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.BuyBuild.Geometry;

namespace SolneNia.Shared
{
    public class LadderResource : BuyBuildSwatchVariantResource, IBuyBuildModelResource
    {
        /// <summary>
        /// Backing fields for the properties below; assigning through the setters keeps IsChanged
        /// and notifications in step with the data.
        /// </summary>
        ResourceKey model1;
        ResourceKey model2;
        ResourceKey model3;
        ResourceKey model4;
        ResourceKey objectDefinition;
        uint u1;
        uint u2;
        uint u3;
        uint u4;
        uint materialVariant;

        public ResourceKey Model1
        {
            get => model1;
            set
            {
                // Static object.Equals returns true for the same reference, false when exactly one
                // side is null, and otherwise defers to ResourceKey's own Equals.
                if (Equals(model1, value))
                {
                    return;
                }

                model1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ResourceKey Model2
        {
            get => model2;
            set
            {
                if (Equals(model2, value))
                {
                    return;
                }

                model2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ResourceKey Model3
        {
            get => model3;
            set
            {
                if (Equals(model3, value))
                {
                    return;
                }

                model3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ResourceKey Model4
        {
            get => model4;
            set
            {
                if (Equals(model4, value))
                {
                    return;
                }

                model4 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ResourceKey ObjectDefinition
        {
            get => objectDefinition;
            set
            {
                if (Equals(objectDefinition, value))
                {
                    return;
                }

                objectDefinition = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// U1 to U4 are stored and written back unchanged between the Common block and the model
        /// keys.
        /// </summary>
        public uint U1
        {
            get => u1;
            set
            {
                if (u1 == value)
                {
                    return;
                }

                u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U2
        {
            get => u2;
            set
            {
                if (u2 == value)
                {
                    return;
                }

                u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public uint U3
        {
            get => u3;
            set
            {
                if (u3 == value)
                {
                    return;
                }

                u3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U4
        {
            get => u4;
            set
            {
                if (u4 == value)
                {
                    return;
                }

                u4 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Overrides the base MaterialVariant with its own backing field, and that field is the
        /// value Write emits.
        /// </summary>
        public override uint MaterialVariant
        {
            get => materialVariant;
            set
            {
                if (materialVariant == value)
                {
                    return;
                }

                materialVariant = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Each key starts out non-null and typed before Read or a caller fills it: four keys typed
        /// for models and one for an object definition.
        /// </summary>
        public LadderResource(IResourceKey k) : base(k)
        {
            Model1 = new ResourceKey(Model.Type);
            Model2 = new ResourceKey(Model.Type);
            Model3 = new ResourceKey(Model.Type);
            Model4 = new ResourceKey(Model.Type);
            ObjectDefinition = new ResourceKey(ObjectDefinitionResource.Type);
        }

        /// <summary>
        /// Keys a new ladder with this class's Type.
        /// </summary>
        public LadderResource() : this(new ResourceKey(Type)) { }

        public static uint Type = 0xCC09004D;

        /// <summary>
        /// Layout read in order: uint version, the Common block, U1 to U4, five ITG keys (Model1 to
        /// Model4, then ObjectDefinition), uint MaterialVariant, ulong PrototypeId, a one-byte
        /// colour count and that many colours. Write uses the same order, so the two must change
        /// together.
        /// </summary>
        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);

            Version = r.ReadUInt32();

            //Check version
            this.CheckVersion(0x2);

            // Common consumes its bytes from the shared stream position, after the version and
            // before U1.
            Common.Read(stream);

            U1 = r.ReadUInt32();
            U2 = r.ReadUInt32();
            U3 = r.ReadUInt32();
            U4 = r.ReadUInt32();

            r.ReadITG(Model1);
            r.ReadITG(Model2);
            r.ReadITG(Model3);
            r.ReadITG(Model4);
            r.ReadITG(ObjectDefinition);
            MaterialVariant = r.ReadUInt32();

            PrototypeId = r.ReadUInt64();

            // The count is one byte, so at most 255 colours are read; a count of zero adds none.
            var count = r.ReadByte();
            for (int i = 0; i < count; i++)
            {
                SwatchColors.Add(r.ReadColor());
            }
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);

            w.Write(Version);

            Common.Write(stream);

            w.Write(U1);
            w.Write(U2);
            w.Write(U3);
            w.Write(U4);

            w.WriteITG(Model1);
            w.WriteITG(Model2);
            w.WriteITG(Model3);
            w.WriteITG(Model4);
            w.WriteITG(ObjectDefinition);

            w.Write(MaterialVariant);
            w.Write(PrototypeId);

            // The count is cast to a byte, so lists of up to 255 colours round-trip with Read; 256
            // colours would write a count of 0.
            w.Write((byte)SwatchColors.Count);
            foreach (var item in SwatchColors)
            {
                w.Write(item);
            }
        }

        /// <summary>
        /// Yields Model1 to Model4 in that order; ObjectDefinition is not included.
        /// </summary>
        public IEnumerable<IResourceKey> AllModels()
        {
            yield return Model1;
            yield return Model2;
            yield return Model3;
            yield return Model4;
        }
    }
}
