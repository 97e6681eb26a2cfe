/*
 * Converts a SimData resource between its binary table form and XML text. The ProcessData override
 * receives the decoded tables: table 5 gives the string pool, tables 2 and 4 become attribute
 * lists, table 3 becomes child lists, and table 1 gives element and text rows, which are linked
 * into one XDocument whose saved bytes become Data. Attributes and children must be gathered
 * before the element table is read, because that step clears the table list. Read takes either the
 * binary form, marked by a leading "DATA" tag, or raw XML, and Write always emits the XML text.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SolneNia.Data.IO.Core;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Tuning {
    public class SimDataPackedXmlResource : SimDataBase {
        public SimDataPackedXmlResource(IResourceKey key) : base(key) { }
        protected override bool WriteOffsets => true;
        /// <summary>
        /// Subclasses can return true to save the XML without indentation or line breaks.
        /// </summary>
        protected virtual bool DisableFormatting => false;

        /// <summary>
        /// Backing store for Data, which holds the UTF-8 bytes of the saved XML.
        /// </summary>
        private byte[] data;
        
        /// <summary>
        /// Materialises the source through an XElement so that each parent gets its own node
        /// instead of sharing one instance, which means the copy holds only the content the source
        /// has at that moment.
        /// </summary>
        private XStreamingElement CopyXStreamingElement(XStreamingElement src) {
            var src2 = new XElement(src);
            return new XStreamingElement(src2.Name, src2.Attributes(), src2.Nodes());
        }
        protected override void ProcessData(System.IO.Stream stream, System.Collections.Generic.List<table_data> table_datas, Schema[] schemas) {

            // Finds the "first_element" reference in table 0 and returns the offset of the table 1
            // row it points to; that row must exist, and rows from that offset on are elements
            // while earlier rows are text.
            var first_element = (from x in (from t0 in table_datas[0].rows from d in t0.data select new {t0, d})
                                  where x.d.name == "first_element"
                                  select new {x, obj = (ObjectData)x.d.val.data}
                    into t2
                    select new {
                        t2,
                        row = table_datas[1].rows.Where(x => x.offset == t2.obj.mDataOffset).Select(x => new DataPair() {row = x}).FirstOrDefault()
                    } into t3
                    select t3.row.row.offset).First();

            // String pool, indexed by the uint name, value and text fields of the other tables.
            var strings = (from t5 in table_datas[5].rows from d in t5.data select (string)d.val.data).ToArray();

            var attributes = new System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<XAttribute>>();
            ProcessAttributeTable(table_datas, strings, attributes);
            
            var children = new System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<long>>();
            ProcessChildrenTable(table_datas, children);
            
            XStreamingElement root = null;
            // Runs last, after both lookups are built, because it clears table_datas.
            root = ProcessElementTable(table_datas, first_element, strings, attributes, children, root);
            
            XDocument doc = new XDocument();
            doc.Add(root);
            doc.Document.Declaration = new XDeclaration("1.0", null, null);

            using (var mem = new MemoryStream()) {
                doc.Save(mem, DisableFormatting ? SaveOptions.DisableFormatting : SaveOptions.None);
                var data = new byte[mem.Length];
                mem.Position = 0;
                mem.Read(data, 0, data.Length);
                this.Data = data;
            }
            // Leaves the input at its end, as though it had been fully consumed.
            stream.Seek(0, SeekOrigin.End);
        }

        private struct ElementRow {
            public object node { get; set; }
            public long attr_offset { get; set; }
            public long child_offset { get; set; }
        }
        
        private XStreamingElement ProcessElementTable(System.Collections.Generic.List<table_data> table_datas, long first_element, string[] strings,
            System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<XAttribute>> attributes, System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<long>> children, XStreamingElement root) {
            // Maps each table 1 row offset to its node plus the offsets of its attribute run and
            // child run.
            var data = new System.Collections.Generic.Dictionary<long, ElementRow>(table_datas[1].rows.Count);
            foreach (var c in table_datas[1].rows) {
                var offset = c.offset;
                var child_offset = ((ObjectData) c.data.First(x => x.name == "children").val.data).mDataOffset;
                var text_offset = (uint) c.data.First(x => x.name == "text").val.data;
                var attrs_offset = ((ObjectData) c.data.First(x => x.name == "attrs").val.data).mDataOffset;

                object obj;
                // With first_element 200, a row at 160 becomes an XText and a row at 200 becomes
                // an element, each taking its string from the pool.
                if (offset >= first_element) obj = new XStreamingElement(strings[text_offset]);
                else obj = new XText(strings[text_offset]);
                data.Add(offset, new ElementRow() {
                    node = obj,
                    attr_offset = attrs_offset,
                    child_offset = child_offset
                });

                // Overwritten on every row, so the root is the node of the last row if that node
                // is an element, and null if it is text.
                root = obj as XStreamingElement;
            }

            // Empties the caller's list, so nothing may read the tables after this point.
            table_datas.Clear();

            foreach (var offset in data.Keys) {
                var d = data[offset];
                var xStreamingElement = d.node as XStreamingElement;
                if (xStreamingElement != null) {
                    // A set RELOFFSET_NULL bit marks a row that has no attributes; any other
                    // offset must key a run built by ProcessAttributeTable.
                    if ((d.attr_offset & RELOFFSET_NULL) == 0) {
                        xStreamingElement.Add(attributes[d.attr_offset].Select(x => new XAttribute(x)));
                    }

                    if ((d.child_offset & RELOFFSET_NULL) == 0) {
                        // Children are copied in their stored order, and each copy snapshots the
                        // child's current content, so a child must be filled before its parent is
                        // reached in this loop.
                        foreach (var childOffset in children[d.child_offset]) {
                            var child = data[childOffset];
                            
                            object copy;
                            if (child.node is XText) copy = new XText((XText) child.node);
                            else copy = CopyXStreamingElement((XStreamingElement) child.node);
                            
                            xStreamingElement.Add(copy);
                        }
                    }
                }
            }

            data.Clear();
            return root;
        }

        private void ProcessChildrenTable(System.Collections.Generic.List<table_data> table_datas, System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<long>> children) {
            // Flattens table 3 into pairs of (referenced element offset, offset of the row holding
            // the reference).
            var enumerable = (from t3 in table_datas[3].rows from d in t3.data select Tuple.Create(((ObjectData) d.val.data).mDataOffset, t3.offset));
            enumerable = enumerable.ToList();
            var child_data = new System.Collections.Generic.List<long>();
            long prev = -1;
            
            foreach (var tuple in enumerable) {
                // A run is keyed by the row offset of its first entry, which is the offset an
                // element's children field points to. With rows 100→40, 104→48 and 108→null, the
                // result is children[100] = [40, 48].
                if (prev < 0) prev = tuple.Item2;
                if ((tuple.Item1 & RELOFFSET_NULL) != 0) {
                    children[prev] = child_data;
                    child_data = new System.Collections.Generic.List<long>();
                    prev = -1;
                }
                else {
                    child_data.Add(tuple.Item1);
                }
            }
            
            // A final run with no null terminator is still stored, provided it is not empty.
            if (child_data.Any() && prev >= 0) children[prev] = child_data;
        }

        private void ProcessAttributeTable(System.Collections.Generic.List<table_data> table_datas, string[] strings, System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<XAttribute>> attributes) {
            // Table 2 rows hold name and value string indices; table 4 entries refer to them by
            // offset or carry the null bit, which ends a run.
            var map = table_datas[2].rows.ToDictionary(x => x.offset, y => new DataPair() {row = y});
            
            var attr = (from t4 in table_datas[4].rows from d in t4.data select new {t4, d})
                .Select(a => new {a, obj_ref = (ObjectData) a.d.val.data})
                .Select(a => new {a, data_ref = (a.obj_ref.mDataOffset & RELOFFSET_NULL) != 0 ? null : map[a.obj_ref.mDataOffset]})
                .Select(a => Tuple.Create(a.data_ref != null
                    ? new XAttribute(XName.Get(strings[(uint) a.data_ref.row.data.First(x => x.name == "name").val.data]),
                        strings[(uint) a.data_ref.row.data.First(x => x.name == "value").val.data])
                    : null,
                    a.a.a.t4.offset))
                .ToArray()
                ;
                            
            var attr_data = new System.Collections.Generic.List<XAttribute>();
            long prev = -1;
            
            foreach (var xTuple in attr) {
                // A terminator carries its row offset too, so an empty list is keyed by it.
                if (prev < 0) prev = xTuple.Item2;
                if (xTuple.Item1 == null) {
                    attributes[prev] = attr_data;
                    attr_data = new System.Collections.Generic.List<XAttribute>();
                    prev = -1;
                }
                else {
                    attr_data.Add(xTuple.Item1);
                }
            }
            
            if (attr_data.Any() && prev >= 0) attributes[prev] = attr_data;
        }

        /// <summary>
        /// Kept out of JSON serialization.
        /// </summary>
        [JsonIgnore]
        public override byte[] Data {
            get => data;
            set {
                // Byte arrays compare by reference here, so a new array with identical content
                // still counts as a change.
                if (Equals(data, value)) return;
                data = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        
        public override void Read(Stream stream) {
            var read = new BinaryReader(stream);
            var type = read.ReadBytes(4);
            // Rewinds after peeking the tag, so both branches read from the start of the stream.
            stream.Position = 0;
            if (System.Text.Encoding.ASCII.GetString(type) == "DATA") base.Read(stream);
            else {
                // Any stream without the tag is taken whole as UTF-8 XML, and XmlText is decoded
                // from those bytes.
                Data = read.ReadBytes((int) stream.Length);
                XmlText = System.Text.Encoding.UTF8.GetString(Data);
            }
        }

        public override void Write(Stream stream) {
            var write = new Util.BinaryStreamWrapper(stream);
            // Writes only the XML text, so a resource read in binary form is written back as XML.
            write.Write(System.Text.Encoding.UTF8.GetBytes(XmlText));
        }
    }
}
