/*
 * Handles a walkstyle resource stored as an optional text line holding an asset key, then a UTF-8
 * byte order mark, then XML. Read splits the stream at the first 0xEF byte: the bytes before it
 * become AssetKey, and everything after the three-byte mark becomes Data. Write rebuilds the same
 * layout. Document parses XmlText on demand, and DisplayName takes the root element's name
 * attribute.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Linq;

namespace SolneNia.Data.IO.Animation
{
    /// <summary>
    /// 0x27C01D95
    /// </summary>
    public class WalkstyleResource : XmlResource, IDisplayName
    {
        public static uint Type = 0x27C01D95;

        #region field
        private string assetKey;
        #endregion

        #region constructor
        public WalkstyleResource() : this(new ResourceKey(Type))
        {

        }

        public WalkstyleResource(IResourceKey key) : base(key)
        {
        }
        #endregion

        #region property
        public string AssetKey { get => assetKey; set { if (string.Equals(assetKey, value)) return; assetKey = value; IsChanged = true; OnPropertyChanged(); } }
        #endregion

        #region implementation


        public override void Read(Stream stream)
        {
            // Each byte is turned straight into one char, so the key is read as single-byte text.
            // A stream with no 0xEF byte ends with BinaryReader's EndOfStreamException.
            string text = "";
            var r = new BinaryReader(stream);
            var b = r.ReadByte();
            while (b != 0xEF)
            {
                text += ((char)b).ToString();
                b = r.ReadByte();
            }
            // Skip the rest of the BOM; Write puts it back in front of Data.
            stream.Position += 2;

            // Removes the CRLF that Write adds after the key; "walk_a\r\n" becomes "walk_a".
            AssetKey = text.TrimEnd('\n', '\r');
            // Data starts right after the byte order mark and runs to the end of the stream.
            this.Data = r.ReadBytes((int)(stream.Length - stream.Position));
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryWriter(stream);

            // An empty or whitespace key writes nothing, so the stream starts with 0xEF and Read
            // then returns an empty AssetKey.
            if (!string.IsNullOrWhiteSpace(AssetKey))
            {
                var buff = Encoding.UTF8.GetBytes(AssetKey + "\r\n");
                w.Write(buff, 0, buff.Length);
            }


            // The BOM is always written here; Data holds the XML without it.
            var header = new byte[] { 0xEF, 0xBB, 0xBF };
            w.Write(header, 0, 3);

            w.Write(Data, 0, Data.Length);
        }

        [JsonIgnore]
        [Browsable(false)]
        public XDocument Document
        {
            get
            {
                try
                {
                    // Empty Data gives a null document instead of a parse error; real parse
                    // failures are logged and rethrown.
                    if (Data == null || Data.Length == 0)
                        return null;

                    return XDocument.Parse(XmlText);
                }
                catch (Exception ex)
                {
                    SolneNia.Logging.BRADATOLog.Instance.Log(ex);

                    throw;
                }
            }
        }
        protected string GetRootAttribute(string name)
        {
            try
            {
                // Any failure is logged and its message is returned as the value. This includes a
                // null Document when Data is empty, or a first node that is a comment rather than
                // an element. A missing attribute gives null.
                return (Document.FirstNode as XElement).Attribute(name)?.Value;
            }
            catch (Exception ex)
            {
                SolneNia.Logging.BRADATOLog.Instance.Log(ex);

                return ex.Message;
            }
        }

        public string DisplayName => GetRootAttribute("name");

        #endregion
    }

}
