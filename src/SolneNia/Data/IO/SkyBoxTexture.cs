/*
 * Represents one skybox texture entry and its binary form. The form is a 32-bit texture type, a
 * resource key as type, group and instance, then the texture path as a 32-bit character count
 * followed by UTF-16 little-endian bytes. Read validates the count before reading the path. Write
 * emits the same layout, with a count of zero and no bytes for a null or empty path.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.IO;
using System.Text;

namespace SolneNia.Data.IO
{
    public class SkyBoxTexture : Serializable
    {
        private SkyBoxTextureType _type;
        private IResourceKey _key;
        private string _texturePath;

        public SkyBoxTextureType Type
        {
            get => _type;
            set
            {
                if (_type == value) return;
                _type = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Type));
            }
        }

        public IResourceKey Key
        {
            get => _key;
            set
            {
                if (Equals(_key, value)) return;
                _key = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Key));
            }
        }

        public string TexturePath
        {
            get => _texturePath;
            set
            {
                if (string.Equals(_texturePath, value, StringComparison.Ordinal)) return;
                _texturePath = value;
                IsChanged = true;
                OnPropertyChanged(nameof(TexturePath));
            }
        }

        /// <summary>
        /// These defaults give Write a non-null key and path even if Read never runs.
        /// </summary>
        public SkyBoxTexture()
        {
            Type = SkyBoxTextureType.SkyBox_Texture_None;
            Key = new ResourceKey();
            TexturePath = string.Empty;
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);

            // The enum is cast from the raw value with no check that it names a defined member.
            Type = (SkyBoxTextureType)s.ReadUInt32();
            Key = new ResourceKey() { Type = s.ReadUInt32(), Group = s.ReadUInt32(), Instance = s.ReadUInt64() };

            int texturePathLength = s.ReadInt32();
            // Rejects negative counts and counts whose doubling would overflow int. On seekable
            // streams it also rejects counts that need more bytes than remain; for example, a
            // count of 5 needs 10 bytes.
            if (texturePathLength < 0 || texturePathLength > int.MaxValue / 2 ||
                (stream.CanSeek && (long)texturePathLength * 2 > stream.Length - stream.Position))
                throw new InvalidDataException($"Invalid texture path length: {texturePathLength}");
            byte[] texturePathBuffer = s.ReadBytes(texturePathLength * 2);
            TexturePath = Encoding.Unicode.GetString(texturePathBuffer);
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            s.Write((uint)Type);
            s.Write(Key.Type);
            s.Write(Key.Group);
            s.Write(Key.Instance);
            // Length counts UTF-16 code units, which Encoding.Unicode turns into exactly two bytes
            // each, matching Read's count times two.
            s.Write(TexturePath?.Length ?? 0);

            if (!string.IsNullOrEmpty(TexturePath))
            {
                byte[] buffer = Encoding.Unicode.GetBytes(TexturePath);
                s.Write(buffer);
            }
        }
    }
}
