/*
 * Holds a list of ObjectManager records, read from and written to a stream that starts with the
 * OMGS tag. Read checks the tag, reads one uint it does not keep, clears the list and then reads
 * managers back to back until the stream ends. Write emits the tag and then each manager in list
 * order inside a StreamPtr section.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    /// <summary>
    /// Defines the OMGS-Data Type. This type contains a list of <see cref="ObjectManager" />.
    /// </summary>
    public class WorldDataResource : PackedResource
    {
        public static uint Type = 0x810A102D;

        private List<ObjectManager> objectManagers;

        private const string Tag = "OMGS";

        public WorldDataResource(IResourceKey key)
            : base(key)
        {
            ObjectManagers = new List<ObjectManager>();
        }

        public WorldDataResource()
            : this(new ResourceKey(Type))
        {
        }

        /// <summary>
        /// Gets or sets the Object Managers.
        /// </summary>
        public List<ObjectManager> ObjectManagers
        {
            get => objectManagers;
            set
            {
                if (Equals(objectManagers, value))
                {
                    return;
                }

                objectManagers = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);

            if (reader.ReadChars(4) != Tag)
            {
                // Any other four characters abort the read with a plain Exception before the list
                // is touched.
                throw new Exception();
            }

            var unknown1 = reader.ReadUInt32();

            ObjectManagers.Clear();

            // There is no stored count: managers are read until the stream position reaches its
            // length, so the manager data is expected to fill the rest of the stream.
            while (stream.Position < stream.Length)
            {
                var objMgr = new ObjectManager();
                objMgr.Read(stream);

                ObjectManagers.Add(objMgr);
            }
        }

        /// <inheritdoc />
        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.WriteChars(Tag);

            // The pointer is begun right after the tag, where Read expects its uint, and is ended
            // only after the last manager is written.
            var ptr = StreamPtr.BeginWrite(stream, true, true);

            foreach (var item in ObjectManagers)
            {
                item.Write(stream);
            }

            ptr.End();
        }
    }
}
