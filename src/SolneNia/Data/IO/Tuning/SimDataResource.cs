using SolneNia.Data.IO.Core;
using SolneNia.Data.Util;
using SolneNia.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using System.Xml.Linq;

namespace SolneNia.Data.IO.Tuning
{
    /// <summary>
    /// Resource whose binary form Write produces from XML and whose XML ProcessData produces from
    /// decoded tables; the parameterless constructor keys it with the static Type value.
    /// </summary>
    public class SimDataResource : SimDataBase
    {
        public static uint Type = 0x545AC67A;

        /// <summary>
        /// Raw resource bytes as last read or assigned; hidden from JSON and the property grid, and
        /// Write does not use them.
        /// </summary>
        private byte[] _actualData;
        public SimDataResource(IResourceKey key) : base(key) { }
        public SimDataResource() : this(new ResourceKey(Type)) { }

        [JsonIgnore]
        [Browsable(false)]
        public byte[] ActualData
        {
            get => _actualData;
            set
            {
                // Arrays compare by reference here, so assigning a different array with the same
                // contents still marks the resource changed and raises the notification, while
                // assigning the same array does nothing.
                if (Equals(_actualData, value))
                {
                    return;
                }
                _actualData = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ActualData));
            }
        }

        public override void Read(Stream stream)
        {
            // The buffer is sized to the whole stream length, so it holds the complete resource
            // when the stream starts at position 0.
            ActualData = new byte[stream.Length];
            stream.Read(ActualData, 0, ActualData.Length);
            // Rewinds so base.Read sees the same bytes from the start; without this the base would
            // begin at the end of the stream.
            stream.Position = 0;
            base.Read(stream);
        }

        public override void Write(Stream stream)
        {
            XDocument xdoc = XDocument.Parse(XmlText);

            IList<Schema> schemas = GenerateSchemas(xdoc);
            List<table_data> tables = new List<table_data>();
            // The u value is hex with an optional 0x: "0x00000010" loses its leading 0, then the
            // x, leaving "00000010", which parses to 16. Version itself is not taken from the XML;
            // the field's current value is written.
            XAttribute xVersion = xdoc.Root.Attribute("u");
            if (null != xVersion)
            {
                unused = Convert.ToUInt32(xVersion.Value.TrimStart('0').TrimStart('x', 'X'), 16);
            }
            foreach (XElement xrow in xdoc.Root.Descendants(XName.Get("I")))
            {
                GenerateRowData(tables, xrow, schemas);
            }

            // Moves tables without a schema name behind the rest, keeping their relative order;
            // ToArray takes a snapshot so the list can be changed inside the loop.
            foreach (table_data tbl in tables.Where(x => x.schema == null).ToArray())
            {
                tables.Remove(tbl);
                tables.Add(tbl);
            }

            // Deferred fix-ups: string_offsets pairs a Char-table index with the placeholder that
            // must point at it, string_row_offsets maps each name to its placeholders,
            // object_offsets maps referenced rows to theirs, and schema_refs maps schemas to
            // table-header placeholders.
            List<Tuple<int, long>> string_offsets = new List<Tuple<int, long>>();
            Dictionary<string, List<long>> string_row_offsets = new Dictionary<string, List<long>>();
            Dictionary<object, List<long>> object_offsets = new Dictionary<object, List<long>>();
            Dictionary<Schema, List<long>> schema_refs = new Dictionary<Schema, List<long>>();

            BinaryWriter s = new BinaryWriter(stream, Encoding.ASCII);

            // Header: magic, version, a placeholder for the distance to the table headers, table
            // count, a placeholder for the distance to the schema headers, schema count and, only
            // from version 0x101 on, the u value.
            s.Write(Encoding.ASCII.GetBytes("DATA"));
            s.Write(version);
            long offsetRowSection = stream.Position;
            s.Write(0);
            s.Write(tables.Count);
            long offsetInstSection = stream.Position;
            s.Write(0);
            s.Write(schemas.Count);
            if (version >= 0x101)
            {
                s.Write(unused);
            }
            // Calls to WriteAlignment pass an alignment minus one; here the table headers are
            // padded to 16.
            WriteAlignment(stream, 16 - 1);
            long table_offset = stream.Position;
            stream.Position = offsetRowSection;
            // Offsets are relative to the field that holds them: with the placeholder at 8 and the
            // table headers at 32, 24 is stored.
            s.Write((uint)(table_offset - offsetRowSection));
            stream.Position = table_offset;
            long[] offsetRel = new long[tables.Count];
            SimDataType[] dTypes = new SimDataType[tables.Count];
            uint[] m_Alignment = new uint[tables.Count];
            for (int i = 0; i < tables.Count; i++)
            {
                table_data table = tables[i];
                Schema schema = schemas.FirstOrDefault(x => x.mnName == table.schema);
                SimDataType cType = SimDataType.TYPE_UNDEFINED;
                Enum.TryParse(table.type, out cType);
                int cur_size = 0;
                // schema not defined use guessed type size
                if (schema != null)
                {
                    cur_size = (int)schema.mnSchemaSize;
                }
                else
                {
                    cur_size = GetSizeForType(cType);
                }

                dTypes[i] = cType;
                // The row size doubles as the alignment the second pass pads each table's data to.
                m_Alignment[i] = (uint)cur_size;
                uint name_hash = FNV.Hash32(table.name);
                WriteOffsetString(s, table.name, string_row_offsets);
                s.Write(name_hash);
                // Writes RELOFFSET_NULL for schema-less tables; otherwise a placeholder that is
                // aimed at the schema header once the schema section exists.
                WriteOffsetObject(s, schema, schema_refs);
                s.Write((uint)cType);
                s.Write(cur_size);
                // Remembers the data-offset placeholder so the second pass can aim it at the
                // table's first row.
                offsetRel[i] = stream.Position;
                s.Write(0);
                s.Write(table.rows.Count);
            }

            uint alignment = 0;
            Dictionary<row_data, long> row_offsets = new Dictionary<row_data, long>();
            long string_section_start = 0;
            for (int i = 0; i < tables.Count; i++)
            {
                table_data table = tables[i];
                uint cur_size = m_Alignment[i];
                long off_start = offsetRel[i];
                SimDataType cType = dTypes[i];
                Schema schema = schemas.FirstOrDefault(x => x.mnName == table.schema);
                // Each table's rows start on a 16 boundary and then on the row size used as
                // alignment, e.g. the arguments 15 and then 7 for 8-byte rows.
                WriteAlignment(stream, 15);
                WriteAlignment(stream, cur_size - 1);
                long new_table_offset = stream.Position;
                stream.Position = off_start;
                s.Write((int)(new_table_offset - off_start));
                stream.Position = new_table_offset;

                // Reset per table but not per row, so a row's trailing padding uses the largest
                // column alignment seen so far in this table.
                alignment = 1;
                // String fields hold Char-table indexes, so the start of that table's data is the
                // base those indexes are added to later.
                if (table.type == SimDataType.Char.ToString())
                {
                    string_section_start = stream.Position;
                }

                for (int j = 0; j < table.rows.Count; j++)
                {
                    row_data row = table.rows[j];
                    // Every row's position is recorded, because Object, Variant and Vector fields
                    // refer to rows only by identity until the end of Write.
                    row_offsets[row] = stream.Position;
                    if (schema == null)
                    {
                        // A schema-less row carries one value, such as one byte of a string or one
                        // plain scalar, and is padded to that type's alignment.
                        column_data dataPair = row.data.First();
                        WriteData(s, dataPair.type, dataPair.value, string_offsets, object_offsets, dataPair.variant_hash);
                        alignment = GetAlignmentForType(dataPair.type);
                        var lim_size = PaddingCount(stream.Position, alignment - 1);
                        WriteAlignment(stream, alignment - 1);
                        continue;
                    }

                    SchemaColumn[] cols = schema.Columns;
                    long offset_start = stream.Position;
                    foreach (SchemaColumn col in cols)
                    {
                        // Columns are matched by exact name, and data follows the schema's column
                        // order, not the XML order.
                        column_data dataPair = row.data.FirstOrDefault(x => x.name == col.mnName);
                        uint cur_align = col.AlignmentForColumn;
                        WriteAlignment(stream, cur_align - 1);
                        // Column offsets are recomputed from the bytes actually written, replacing
                        // the values GenerateSchemas derived; each row overwrites them, so the
                        // schema section gets the last row's layout.
                        col.mnOffset = stream.Position - offset_start;
                        WriteData(s, dataPair.type, dataPair.value, string_offsets, object_offsets, dataPair.variant_hash);
                        if (cur_align > alignment)
                        {
                            alignment = cur_align;
                        }
                    }

                    WriteAlignment(stream, alignment - 1);
                    long offset_end = stream.Position;
                    // The schema size is likewise the length of the last row written, padding
                    // included.
                    schema.mnSchemaSize = (uint)(offset_end - offset_start);
                }

                WriteAlignment(stream, 16 - 1);
            }

            // Row data ends here; the schema headers start at this position, which is what the
            // header's second placeholder receives.
            long inst_offsets_start = stream.Position;
            // Fills every string-field placeholder. Example: Char data starting at 0x200, a string
            // at index 5 and its placeholder at 0x80 give 0x200 + 5 - 0x80 = 0x185. Adding the
            // index as a byte count relies on each Char row taking one byte.
            foreach (Tuple<int, long> t in string_offsets)
            {
                stream.Position = t.Item2;
                if (t.Item1 < 0)
                {
                    s.Write(RELOFFSET_NULL);
                }
                else
                {
                    s.Write((uint)(string_section_start + t.Item1 - t.Item2));
                }
            }
            stream.Position = offsetInstSection;
            s.Write((uint)(inst_offsets_start - offsetInstSection));
            stream.Position = inst_offsets_start;

            long[] schema_rel = new long[schemas.Count];
            for (int i = 0; i < schemas.Count; i++)
            {
                Schema schema = schemas[i];
                long new_schema_offset = stream.Position;
                // Only schemas used by a table header have placeholders to fill; unused schemas
                // still get a header.
                if (schema_refs.ContainsKey(schema))
                {
                    foreach (long refAdr in schema_refs[schema])
                    {
                        stream.Position = refAdr;
                        s.Write((uint)(new_schema_offset - refAdr));
                    }

                    // Returns to the header position after patching the earlier placeholders.
                    stream.Position = new_schema_offset;
                }
                WriteOffsetString(s, schema.mnName, string_row_offsets);
                s.Write(schema.mnNameHash);
                s.Write(schema.mnSchemaHash);
                s.Write(schema.mnSchemaSize);
                // The column-array offset stays 0 until every schema header is written, because
                // the column arrays follow all of them.
                schema_rel[i] = stream.Position;
                s.Write(0);
                s.Write(schema.Columns.Length);
            }
            for (int i = 0; i < schemas.Count; i++)
            {
                Schema schema = schemas[i];
                // schema_end is where this schema's columns begin, and its distance from the
                // placeholder is stored there.
                long schema_end = stream.Position;
                stream.Position = schema_rel[i];
                s.Write((uint)(schema_end - stream.Position));
                stream.Position = schema_end;
                // Column records are sorted by name hash, while each record's offset comes from
                // the data pass, which laid columns out in the schema's own order.
                foreach (SchemaColumn col in schema.Columns.OrderBy(x => x.mnNameHash))
                {
                    WriteOffsetString(s, col.mnName, string_row_offsets);
                    s.Write(col.mnNameHash);
                    s.Write((ushort)col.mnDataType);
                    s.Write(col.mnFlags);
                    s.Write((uint)col.mnOffset);
                    s.Write(RELOFFSET_NULL);
                }
            }

            // Names are written in this order: per schema its column names then its own name, then
            // the table names, each once, with nulls dropped. Each entry is looked up in
            // string_row_offsets, so it must have been recorded by WriteOffsetString.
            string[] string_section_order = schemas.Select(schema => schema.Columns.Select(y => y.mnName).Union(new[] { schema.mnName })).SelectMany(x => x).Union(tables.Select(x => x.name)).Distinct().Where(x => x != null).ToArray();
            WriteStringSection(stream, string_row_offsets, s, string_section_order);

            long table_end = stream.Position;
            // Resolves Object, Variant and Vector references: each key is a row_data passed to
            // WriteOffsetObject by WriteData, located through row_offsets. The distance is a
            // signed int, so targets before the placeholder give negative values.
            foreach (object o in object_offsets.Keys)
            {
                long o_offset = row_offsets[(row_data)o];
                foreach (long refOffset in object_offsets[o])
                {
                    stream.Position = refOffset;
                    s.Write((int)(o_offset - refOffset));
                }
            }

            // Leaves the stream after the string section.
            stream.Position = table_end;
        }

        /// <summary>
        /// For each string in order, aims every recorded placeholder at the current position and
        /// then writes the string there, so each name is stored once however many headers refer to
        /// it.
        /// </summary>
        private void WriteStringSection(Stream stream, Dictionary<string, List<long>> string_row_offsets, BinaryWriter s, string[] order)
        {
            foreach (string str in order)
            {
                List<long> offsets = string_row_offsets[str];
                long o = stream.Position;
                foreach (long offset in offsets)
                {
                    stream.Position = offset;
                    s.Write((uint)(o - offset));
                }

                stream.Position = o;
                WriteString(s, str);
            }
        }

        /// <summary>
        /// Writes one field at the current position. Scalars go out directly in BinaryWriter's
        /// little-endian form; strings, objects, variants and vectors write placeholders recorded
        /// in strings or objects for Write to resolve. o must already have the type ParseData,
        /// GenerateCharacterData or ProcessXField produced, or the cast throws.
        /// </summary>
        protected void WriteData(BinaryWriter s, SimDataType typeCode, object o, List<Tuple<int, long>> strings, Dictionary<object, List<long>> objects, uint variant_hash)
        {
            long position = s.BaseStream.Position;
            switch (typeCode)
            {
                case SimDataType.Boolean:
                    s.Write((bool)o);
                    break;
                case SimDataType.Byte:
                    s.Write((byte)o);
                    break;
                case SimDataType.Char:
                    // Char values are the single bytes GenerateCharacterData stores per string
                    // byte.
                    s.Write((byte)o);
                    break;
                case SimDataType.SByte:
                    s.Write((sbyte)o);
                    break;
                case SimDataType.Int16:
                    s.Write((short)o);
                    break;
                case SimDataType.UInt16:
                    s.Write((ushort)o);
                    break;
                case SimDataType.Int32:
                    s.Write((int)o);
                    break;
                case SimDataType.LocalizationKey:
                case SimDataType.UInt32:
                    s.Write((uint)o);
                    break;
                case SimDataType.Int64:
                    s.Write((long)o);
                    break;
                case SimDataType.UInt64:
                case SimDataType.TableSetReference:
                    s.Write((ulong)o);
                    break;
                case SimDataType.Single:
                    s.Write((float)o);
                    break;
                case SimDataType.String:
                    // Item1 is the string's first index in the Char table, or -1 for none, which
                    // becomes RELOFFSET_NULL.
                    Tuple<int, string> t1 = (Tuple<int, string>)o;
                    WriteOffsetString(s, t1.Item1, strings);
                    break;
                case SimDataType.HashedString:
                    Tuple<int, string> t2 = (Tuple<int, string>)o;
                    WriteOffsetString(s, t2.Item1, strings);
                    // Hashed strings are followed by FNV.Hash32 of their text.
                    s.Write(FNV.Hash32(t2.Item2));
                    break;
                case SimDataType.Object:
                    WriteOffsetObject(s, o, objects);
                    break;

                case SimDataType.Variant:
                    WriteOffsetObject(s, o, objects);
                    // A variant's row reference is followed by its variant hash, 0 when none was
                    // given or it failed to parse.
                    s.Write(variant_hash);
                    break;
                case SimDataType.Vector:
                    var o_list = (System.Collections.IList)o;
                    // Only the first element's row is referenced, followed by the element count;
                    // an empty vector writes RELOFFSET_NULL and 0.
                    WriteOffsetObject(s, o_list.Cast<object>().FirstOrDefault(), objects);
                    s.Write(o_list.Count);
                    break;

                case SimDataType.Float2:
                    float[] f2 = (float[])o;
                    s.Write(f2[0]);
                    s.Write(f2[1]);
                    break;
                case SimDataType.Float3:
                    float[] f3 = (float[])o;
                    s.Write(f3[0]);
                    s.Write(f3[1]);
                    s.Write(f3[2]);
                    break;
                case SimDataType.Float4:
                    float[] f4 = (float[])o;
                    s.Write(f4[0]);
                    s.Write(f4[1]);
                    s.Write(f4[2]);
                    s.Write(f4[3]);
                    break;
                case SimDataType.ResourceKey:
                    // Written as instance, type, group, unlike the type-group-instance order
                    // ParseData reads.
                    ResourceKey key = (ResourceKey)o;
                    s.Write(key.Instance);
                    s.Write(key.Type);
                    s.Write(key.Group);
                    break;
                default:
                    throw new Exception("unknown datatype");
            }
        }

        /// <summary>
        /// Null becomes RELOFFSET_NULL; otherwise the position is recorded under obj and a 4-byte
        /// zero placeholder is written. Further references to the same key add positions to its
        /// list, and all are later filled with the same target.
        /// </summary>
        private void WriteOffsetObject<T>(BinaryWriter s, T obj, Dictionary<T, List<long>> lookup)
        {
            if (obj == null)
            {
                s.Write(RELOFFSET_NULL);
                return;
            }

            if (!lookup.ContainsKey(obj))
            {
                lookup[obj] = new List<long>();
            }

            lookup[obj].Add(s.BaseStream.Position);
            s.Write(0);
        }

        /// <summary>
        /// A negative index means no string and becomes RELOFFSET_NULL at once; others are queued
        /// with their placeholder position for Write's string pass.
        /// </summary>
        private void WriteOffsetString(BinaryWriter s, int str, List<Tuple<int, long>> lookup)
        {
            if (str < 0)
            {
                s.Write(RELOFFSET_NULL);
                return;
            }

            lookup.Add(Tuple.Create(str, s.BaseStream.Position));
            s.Write(0);
        }

        /// <summary>
        /// Null or empty names become RELOFFSET_NULL and never reach the string section; each other
        /// name collects all its placeholders under one key.
        /// </summary>
        private void WriteOffsetString(BinaryWriter s, string str, Dictionary<string, List<long>> lookup)
        {
            if (string.IsNullOrEmpty(str))
            {
                s.Write(RELOFFSET_NULL);
                return;
            }

            if (!lookup.ContainsKey(str))
            {
                lookup[str] = new List<long>();
            }

            lookup[str].Add(s.BaseStream.Position);
            s.Write(0);
        }

        /// <summary>
        /// Starting value of a field before ProcessXField fills it; Object and Variant stay null,
        /// which WriteData writes as RELOFFSET_NULL when the XML has no child element.
        /// </summary>
        private static object DefaultData(SimDataType type)
        {
            switch (type)
            {
                case SimDataType.Boolean:
                    return false;
                case SimDataType.Byte:
                    return (byte)0;
                case SimDataType.Char:
                    return ' ';
                case SimDataType.SByte:
                    return (sbyte)0;
                case SimDataType.Int16:
                    return (short)0;
                case SimDataType.UInt16:
                    return (ushort)0;
                case SimDataType.Int32:
                    return 0;
                case SimDataType.LocalizationKey:
                    return (uint)0;
                case SimDataType.UInt32:
                    return (uint)0;
                case SimDataType.Int64:
                    return (long)0;
                case SimDataType.UInt64:
                case SimDataType.TableSetReference:
                    return (ulong)0;
                case SimDataType.Single:
                    return 0f;
                case SimDataType.String:
                    return "";
                case SimDataType.HashedString:
                    return "";
                case SimDataType.Float2:
                    return new float[2];
                case SimDataType.Float3:
                    return new float[3];
                case SimDataType.Float4:
                    return new float[4];
                case SimDataType.ResourceKey:
                    return new ResourceKey();
                case SimDataType.Vector:
                    return new List<row_data>();
                case SimDataType.Object:
                case SimDataType.Variant:
                    return null;
                default:
                    throw new Exception("unknown datatype");
            }
        }

        /// <summary>
        /// Turns XML text into the boxed value WriteData expects for type; any failure is logged
        /// and rethrown as SimDataParseException carrying the type, the text and this resource's
        /// Key.
        /// </summary>
        private object ParseData(SimDataType type, string value)
        {
            try
            {
                switch (type)
                {
                    case SimDataType.Boolean:
                        // Booleans are numeric: "1" gives true, "0" or "2" give false, and "true"
                        // fails to parse.
                        return byte.Parse(value) == 1;
                    case SimDataType.Byte:
                        return byte.Parse(value);
                    case SimDataType.Char:
                        return char.Parse(value);
                    case SimDataType.SByte:
                        return sbyte.Parse(value);
                    case SimDataType.Int16:
                        return short.Parse(value, CultureInfo.InvariantCulture);
                    case SimDataType.UInt16:
                        return ushort.Parse(value, CultureInfo.InvariantCulture);
                    case SimDataType.Int32:
                        return int.Parse(value, CultureInfo.InvariantCulture);
                    case SimDataType.LocalizationKey:
                        // Hex with an optional 0x: "0x0000ABCD" loses its first 0, becomes
                        // "x0000abcd", loses the x and parses to 0xABCD.
                        return Convert.ToUInt32(value.TrimStart('0').ToLower().TrimStart('x'), 16);
                    case SimDataType.UInt32:
                        return uint.Parse(value, CultureInfo.InvariantCulture);
                    case SimDataType.Int64:
                        return long.Parse(value, CultureInfo.InvariantCulture);
                    case SimDataType.UInt64:
                    case SimDataType.TableSetReference:
                        return ulong.Parse(value, CultureInfo.InvariantCulture);
                    case SimDataType.Single:
                        return float.Parse(value, CultureInfo.InvariantCulture);
                    case SimDataType.String:
                        return value;
                    case SimDataType.HashedString:
                        return value;
                    case SimDataType.Float2:
                    case SimDataType.Float3:
                    case SimDataType.Float4:
                        // Components are comma-separated and use the invariant culture, e.g.
                        // "1.5,2" gives {1.5, 2}.
                        return value.Split(',').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
                    case SimDataType.ResourceKey:
                        ResourceKey key = new ResourceKey();
                        // Expects type-group-instance in hex, e.g.
                        // "0000000A-00000000-00000000000000FF" gives Type 0xA, Group 0 and
                        // Instance 0xFF.
                        string[] ids = value.Split('-');
                        key.Type = Convert.ToUInt32(ids[0], 16);
                        key.Group = Convert.ToUInt32(ids[1], 16);
                        key.Instance = Convert.ToUInt64(ids[2], 16);
                        return key;
                    default:
                        throw new Exception("unknown datatype");
                }
            }
            catch (Exception ex)
            {
                BRADATOLog.Instance.Log(ex);
                throw new SimDataParseException(type, value, Key);
            }
        }

        /// <summary>
        /// Builds one Schema per distinct name from every Schema element in the document, keeping
        /// the first definition when a name repeats. Offsets and size computed here are
        /// provisional; Write recomputes both from the bytes it writes.
        /// </summary>
        protected virtual IList<Schema> GenerateSchemas(XDocument xdoc)
        {
            List<Schema> schemas = new List<Schema>();
            foreach (XElement schema in xdoc.Descendants(XName.Get("Schema")))
            {
                string schema_name = schema.Attribute("name").Value;
                // A missing schema_hash counts as 0; the value is hex with an optional 0x.
                uint schema_hash =
                    Convert.ToUInt32(
                        ((schema.Attribute("schema_hash")?.Value ?? "0").TrimStart('0').TrimStart('x', 'X')), 16);

                Schema s = schemas.FirstOrDefault(x => x.mnName == schema_name);
                if (s == null)
                {
                    s = new Schema();
                    s.mnName = schema_name;
                    s.mnNameHash = FNV.Hash32(schema_name);
                    s.mnSchemaHash = schema_hash;

                    List<SchemaColumn> sch_cols = new List<SchemaColumn>();
                    foreach (XElement cols in schema.Descendants(XName.Get("Column")))
                    {
                        SchemaColumn col = new SchemaColumn();
                        col.mnName = cols.Attribute("name").Value;
                        // Column types must be exact SimDataType names, since Enum.Parse throws
                        // otherwise.
                        col.mnDataType = (SimDataType)Enum.Parse(typeof(SimDataType), cols.Attribute("type").Value);
                        col.mnNameHash = FNV.Hash32(col.mnName);
                        // ignoring the flag attribute?
                        sch_cols.Add(col);
                    }

                    int cur_size = 0;
                    int cur_align = 1;
                    // Lays columns out in document order, padding each to its alignment. Example:
                    // a column of alignment and size 1 sits at 0; a next column of alignment and
                    // size 4 sees 1 % 4 = 1, is padded to 4, and the next free byte is 8.
                    for (int i = 0; i < sch_cols.Count; i++)
                    {
                        SchemaColumn column = sch_cols[i];

                        int al = (int)column.AlignmentForColumn;
                        if (al > cur_align)
                        {
                            cur_align = al;
                        }

                        int mod = cur_size % al;
                        if (mod != 0)
                        {
                            //pad front
                            cur_size += (al - mod);
                        }

                        column.mnOffset = cur_size;
                        sch_cols[i] = column;

                        cur_size += GetSizeForType(column.mnDataType);
                    }

                    // The size runs to the end of the last column, rounded up to the largest
                    // alignment: an end of 9 with alignment 4 gives 9 % 4 = 1 and becomes 12.
                    long cur_end = sch_cols.Select(x => x.mnOffset + x.SizeForColumn).Last();
                    int mod2 = (int)cur_end % cur_align;
                    if (mod2 > 0)
                    {
                        cur_end += (cur_align - mod2);
                    }

                    s.mnSchemaSize = (uint)cur_end;

                    s.Columns = sch_cols.ToArray();
                    schemas.Add(s);
                }
            }

            return schemas;
        }

        /// <summary>
        /// Turns one element into a row and adds it to the table for its schema or type, creating
        /// that table if needed. Fields are processed before the row is added, so rows of nested
        /// elements in the same table come before their parent. The row is returned so callers can
        /// store it as an Object, Variant or Vector value.
        /// </summary>
        private row_data GenerateRowData(List<table_data> tables, XElement xtable, IList<Schema> schemas)
        {
            string name = xtable.Attribute("name")?.Value;
            string schema_name = xtable.Attribute("schema")?.Value;
            string type = xtable.Attribute("type")?.Value; //optional
            string variant_hash = xtable.Attribute("variant")?.Value; //optional
            uint vh = 0;
            SimDataType cSimtype = SimDataType.TYPE_UNDEFINED;
            bool type_valid = Enum.TryParse(type, out cSimtype);
            // Schema names match here regardless of case.
            Schema schema = schemas.FirstOrDefault(x => x.mnName.ToLower() == schema_name?.ToLower());

            // A known schema, or a missing or unknown type, makes the row an Object.
            if (schema != null || !type_valid)
            {
                type = SimDataType.Object.ToString();
                cSimtype = SimDataType.Object;
            }

            // Rows group by schema name with exact case or, without one, by type, so rows of one
            // schema share a table.
            table_data table = tables.FirstOrDefault(x =>
            {
                return string.IsNullOrEmpty(schema_name) ? x.type == type : x.schema == schema_name;
            });
            if (table == null)
            {
                table = new table_data() { schema = schema_name, type = type, };
                if (xtable.Name == XName.Get("I"))
                {
                    table.name = name;
                }

                tables.Add(table);
            }

            row_data row = new row_data() { table = table };
            if (!string.IsNullOrWhiteSpace(variant_hash))
            {
                vh = 0;
                // "0x1A2B" becomes "1a2b" and parses to 0x1A2B; text that fails to parse leaves vh
                // at 0.
                variant_hash = variant_hash.ToLower().TrimStart('0', 'x');
                try
                {
                    vh = Convert.ToUInt32(variant_hash, 16);
                }
                catch (Exception)
                {
                }
            }

            if (schema != null)
            {
                foreach (SchemaColumn col in schema.Columns)
                {
                    // The column's element is found by its name attribute, ignoring case.
                    XElement xcol = xtable.Elements()
                        .Where(e => (e.Attribute("name")?.Value ?? "").ToLower() == col.mnName.ToLower()).FirstOrDefault();
                    SimDataType cType = col.mnDataType;
                    string cname = col.mnName;
                    ProcessXField(tables, schemas, vh, row, xcol, cType, cname);
                }
            }
            else if (cSimtype == SimDataType.Vector)
            {
                ProcessXField(tables, schemas, vh, row, xtable, cSimtype, name);
            }
            else
            {
                // A plain value row: the element text is parsed, and strings are moved into the
                // Char table.
                object o = GenerateCharacterData(tables, cSimtype, schema_name, ParseData(cSimtype, xtable.Value));

                column_data charData = new column_data() { schema = schema_name, value = o, type = cSimtype, variant_hash = vh };
                row.data.Add(charData);
            }

            table.rows.Add(row);
            return row;
        }

        /// <summary>
        /// Fills one field of row from xfield by type: Object or schema-bearing fields recurse into
        /// the element itself, Variant into its first child, Vector into each child, and other
        /// types parse the element text. A variant attribute on the field replaces the inherited
        /// vh.
        /// </summary>
        private void ProcessXField(List<table_data> tables, IList<Schema> schemas, uint vh, row_data row, XElement xfield, SimDataType cSimtype, string cname)
        {
            string schema = xfield.Attribute("schema")?.Value;
            string variant_hash = xfield.Attribute("variant")?.Value;
            if (!string.IsNullOrWhiteSpace(variant_hash))
            {
                vh = 0;
                variant_hash = variant_hash.ToLower().TrimStart('0', 'x');
                try
                {
                    vh = Convert.ToUInt32(variant_hash, 16);
                }
                catch (Exception)
                {
                }
            }

            object o = DefaultData(cSimtype);
            // Without child elements the field keeps its default, e.g. null for an Object.
            if (cSimtype == SimDataType.Object || !string.IsNullOrEmpty(schema))
            {
                if (xfield.HasElements)
                {
                    o = GenerateRowData(tables, xfield, schemas);
                }
            }
            else if (cSimtype == SimDataType.Variant)
            {
                if (xfield.HasElements)
                {
                    o = GenerateRowData(tables, xfield.Elements().First(), schemas);
                }
            }
            else if (cSimtype == SimDataType.Vector)
            {
                List<row_data> nlist = new List<row_data>();
                foreach (XElement elem in xfield.Elements())
                {
                    row_data r = GenerateRowData(tables, elem, schemas);
                    nlist.Add(r);
                }

                o = nlist;
            }
            else
            {
                o = GenerateCharacterData(tables, cSimtype, schema, ParseData(cSimtype, xfield.Value));
            }

            column_data charData = new column_data() { name = cname, schema = schema, value = o, type = cSimtype, variant_hash = vh };
            row.data.Add(charData);
        }

        /// <summary>
        /// For String and HashedString, appends the UTF-8 bytes plus a zero terminator as one-byte
        /// rows of the shared Char table and returns (first index, text); other values pass
        /// through. Example: with 10 Char rows, "ab" adds rows 10, 11 and 12 and yields (10, "ab").
        /// Each call appends, so repeated text is stored again.
        /// </summary>
        private static object GenerateCharacterData(List<table_data> tables, SimDataType cSimtype, string schema_name, object cvalue)
        {
            if (cSimtype == SimDataType.String || cSimtype == SimDataType.HashedString)
            {
                // Every string goes into the first Char table found, whatever schema name it was
                // created with.
                table_data ctbl = tables.FirstOrDefault(x => x.type == SimDataType.Char.ToString());
                if (ctbl == null)
                {
                    ctbl = new table_data() { schema = schema_name, type = SimDataType.Char.ToString() };
                    tables.Add(ctbl);
                }

                // -1 marks a missing string; WriteOffsetString turns it into RELOFFSET_NULL.
                int cpos = -1;
                if (cvalue != null)
                {
                    cpos = ctbl.rows.Count;
                    string cstr = cvalue.ToString();
                    // The extra byte stays zero and ends the string.
                    byte[] cbuffer = new byte[Encoding.UTF8.GetByteCount(cstr) + 1];
                    Encoding.UTF8.GetBytes(cvalue.ToString(), 0, cstr.Length, cbuffer, 0);
                    cbuffer.Select(x => new row_data()
                    {
                        data =
                        {
                            new column_data
                            {
                                type = SimDataType.Char,
                                value = x,
                            }
                        }
                    }).ToList().ForEach(x => ctbl.rows.Add(x));
                }

                cvalue = Tuple.Create(cpos, (string)cvalue);
            }

            return cvalue;
        }

        /// <summary>
        /// Builds the XML form from decoded tables and schemas and stores it in Data, which Write
        /// can later read back as XmlText.
        /// </summary>
        protected override void ProcessData(Stream stream, List<table_data> table_datas, Schema[] schemas)
        {
            // Indexes every row by its offset so references can be found; two rows at one offset
            // would make ToDictionary throw.
            Dictionary<long, DataPair> data_map = table_datas
                .SelectMany(t => t.rows, (t, r) => new DataPair
                {
                    table = t,
                    row = r,
                })
                .ToDictionary(x => x.row.offset, y => y);

            // Unknown offsets give null instead of throwing.
            Func<long, DataPair> find_data = (offset) =>
            {
                if (!data_map.ContainsKey(offset))
                    return null;
                return data_map[offset];
            };

            var root = new XStreamingElement("SimData",
                new XAttribute(XName.Get("version"), "0x" + version.ToString("X8")),
                new XAttribute(XName.Get("u"), "0x" + unused.ToString("X8")),
                new XStreamingElement("Instances",
                    table_datas.Where(x => !string.IsNullOrEmpty(x.name)).SelectMany(tbl => tbl.rows, (tbl, r) => new { tbl, r })
                    .Select(a => new
                    {
                        tbl = a.tbl,
                        r = a.r,
                        schema = schemas.FirstOrDefault(x => x.mnName == a.tbl.schema)
                    })
                    .Select(x =>
                        new XStreamingElement("I",
                            new XAttribute(XName.Get("name"), x.tbl.name),
                            new XAttribute(XName.Get("schema"), x.tbl.schema),
                            new XAttribute(XName.Get("type"), x.tbl.type),
                            process_row(x.r, find_data, schemas, false)))),
                new XStreamingElement("Schemas", schemas.OrderBy(x => x.mnColumnOffset).Select(sch =>
                    new XStreamingElement("Schema",
                        new XAttribute(XName.Get("name"), sch.mnName),
                        new XAttribute(XName.Get("schema_hash"), "0x" + (sch?.mnSchemaHash ?? 0).ToString("X8")),
                        new XStreamingElement("Columns", sch.Columns.OrderBy(x => x.mnOffset).Select(col =>
                            new XStreamingElement("Column",
                            new XAttribute(XName.Get("name"), col.mnName),
                            new XAttribute(XName.Get("type"), col.mnDataType),
                            new XAttribute(XName.Get("flags"), "0x" + col.mnFlags.ToString("X8"))
                            ))
                        ))
                    ))
            );

            XDocument xdoc = new XDocument();
            xdoc.Add(root);
            using (MemoryStream current_data = new MemoryStream())
            {
                using (StreamWriter w = new StreamWriter(current_data, Encoding.UTF8))
                {
                    xdoc.Save(w);
                    current_data.Position = 0;
                    Data = current_data.ToArray();
                }
            }
            // Leaves the input stream at its end.
            stream.Seek(0, SeekOrigin.End);
        }
    }
}
