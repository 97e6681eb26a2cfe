/*
 * Base for resources whose bytes are XML text. It exposes those bytes as a UTF-8 string and keeps
 * both the raw bytes and the text out of JSON output.
 */
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning;

public abstract class XmlResource : BasicResource {
    protected XmlResource(IResourceKey key)
        : base(key) {
    }

    protected XmlResource(uint type)
        : base(type) {
    }

    protected XmlResource() {
        
    }

    [JsonIgnore] public override bool IsXml => true;
    [JsonIgnore]
    public override byte[]? Data => base.Data;

    [JsonIgnore, Browsable(false)]
    public virtual string? XmlText {
        get {
            // Null or empty data reads as an empty string, so setting empty text on such a
            // resource writes no bytes.
            if (Data == null || Data.Length == 0)
                return string.Empty;

            using (var sr = new StreamReader(new MemoryStream(Data), Encoding.UTF8)) {
                return sr.ReadToEnd();
            }
        }
        set {
            // Only text that differs is re-encoded, as UTF-8 without a byte order mark. A null
            // value writes zero bytes, after which Document reads as null. IsChanged and the
            // change event fire on every set, even when the text is unchanged.
            if (value != XmlText) {
                using (var ms = new MemoryStream())
                using (var sw = new StreamWriter(ms, new UTF8Encoding(false))) {
                    sw.Write(value);
                    sw.Flush();

                    ms.Position = 0;
                    Data = ms.ToArray();
                }
                OnPropertyChanged("DisplayName");
            }

            IsChanged = true;
            OnPropertyChanged();
        }
    }
}
