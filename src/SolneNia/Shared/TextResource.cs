/*
 * Presents a resource's raw bytes as UTF-8 text: reading decodes Data, and writing re-encodes into
 * Data and raises change notifications.
 */
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.Core;

namespace SolneNia.Shared
{
    /// <summary>
    /// Defines a base type for all editable text resources.
    /// </summary>
    public abstract class TextResource : BasicResource
    {
        protected TextResource(IResourceKey key)
            : base(key)
        {
        }

        protected TextResource(uint type)
            : base(type)
        {
        }

        protected TextResource()
        {
        }

        /// <summary>
        /// Hidden from JSON so the bytes are not serialised beside Text.
        /// </summary>
        [JsonIgnore]
        public override byte[] Data { get => base.Data; }


        [JsonIgnore]
        [Browsable(false)]
        public virtual string Text
        {
            get
            {
                // Null or empty Data reads as an empty string.
                if (Data == null || Data.Length == 0)
                    return string.Empty;
                using var reader = new StreamReader(new MemoryStream(Data), Encoding.UTF8);
                return reader.ReadToEnd();
            }
            set
            {
                // Data is rewritten only when the text differs, without a byte-order mark.
                // IsChanged and the notification still fire when the value is unchanged.
                if (value != Text)
                {
                    using var stream = new MemoryStream();
                    using var writer = new StreamWriter(stream, new UTF8Encoding(false));
                    writer.Write(value);
                    writer.Flush();
                    stream.Position = 0;
                    Data = stream.ToArray();
                    OnPropertyChanged(nameof(IDisplayName.DisplayName));
                }
                IsChanged = true;
                OnPropertyChanged();
            }
        }
    }
}
