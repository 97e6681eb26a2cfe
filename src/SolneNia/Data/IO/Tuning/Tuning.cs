/*
 * Defines tuning resource classes that each pair a static type value with a default key, a few
 * plain data holders, and a base class that decodes a binary "DATA" stream into tables of rows.
 * Read checks the header and reads the table entries, the schemas, their columns and the trailing
 * strings. It then returns to the row data and decodes each row, either as one typed value or as
 * columns placed at schema offsets. While doing so it checks the alignment padding and logs any
 * mismatch rather than failing. The decoded tables and schemas go to the abstract ProcessData, and
 * process_row turns a row into XML elements by following object, variant and vector offsets
 * through a caller-supplied lookup. Name reads and rewrites the first name attribute in the
 * resource's XML.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Logging;

namespace SolneNia.Data.IO.Tuning
{
	/// <summary>
	/// Tuning resource whose parameterless constructor builds its key from the static Type value
	/// read at construction time; the other constructor accepts any key.
	/// </summary>
	public class PostureTuningResource : TuningResourceBase
	{
		/// <summary>
		/// Public static and not readonly, so a reassignment changes the key of every instance
		/// created afterwards through the parameterless constructor.
		/// </summary>
		public static uint Type = 2909789983u;

		public PostureTuningResource(IResourceKey key) : base(key)
		{
		}

		public PostureTuningResource() : this(new ResourceKey(PostureTuningResource.Type))
		{
		}
	}

	/// <summary>
	/// Follows the same pattern as PostureTuningResource, as does each class down to
	/// SicknessTuningResource, each with its own Type value.
	/// </summary>
	public class RabbitHoleTuning : TuningResourceBase
	{
		public static uint Type = 2976568058u;

		public RabbitHoleTuning(IResourceKey key) : base(key)
		{
		}

		public RabbitHoleTuning() : this(new ResourceKey(RabbitHoleTuning.Type))
		{
		}
	}

	public class RecipeTuningResource : TuningResourceBase
	{
		public static uint Type = 3952605219u;

		public RecipeTuningResource(IResourceKey key) : base(key)
		{
		}

		public RecipeTuningResource() : this(new ResourceKey(RecipeTuningResource.Type))
		{
		}
	}

	public class RegionTuningResource : TuningResourceBase
	{
		public static uint Type = 1374134669u;

		public RegionTuningResource(IResourceKey key) : base(key)
		{
		}

		public RegionTuningResource() : this(new ResourceKey(RegionTuningResource.Type))
		{
		}
	}

	public class RelationshipBitTuningResource : TuningResourceBase
	{
		public static uint Type = 151314192u;

		public RelationshipBitTuningResource(IResourceKey key) : base(key)
		{
		}

		public RelationshipBitTuningResource() : this(new ResourceKey(RelationshipBitTuningResource.Type))
		{
		}
	}

	public class RelationshipLockTuning : TuningResourceBase
	{
		public static uint Type = 2922702451u;

		public RelationshipLockTuning(IResourceKey key) : base(key)
		{
		}

		public RelationshipLockTuning() : this(new ResourceKey(RelationshipLockTuning.Type))
		{
		}
	}

	public class RewardTuningResource : TuningResourceBase
	{
		public static uint Type = 1873057832u;

		public RewardTuningResource(IResourceKey key) : base(key)
		{
		}

		public RewardTuningResource() : this(new ResourceKey(RewardTuningResource.Type))
		{
		}
	}

	public class RoleStateTuningResource : TuningResourceBase
	{
		public static uint Type = 239932923u;

		public RoleStateTuningResource(IResourceKey key) : base(key)
		{
		}

		public RoleStateTuningResource() : this(new ResourceKey(RoleStateTuningResource.Type))
		{
		}
	}

	public class RoyaltyTuningResource : TuningResourceBase
	{
		public static uint Type = 938421991u;

		public RoyaltyTuningResource(IResourceKey key) : base(key)
		{
		}

		public RoyaltyTuningResource() : this(new ResourceKey(RoyaltyTuningResource.Type))
		{
		}
	}

	public class ServiceNPCTuningResource : TuningResourceBase
	{
		public static uint Type = 2629964386u;

		public ServiceNPCTuningResource(IResourceKey key) : base(key)
		{
		}

		public ServiceNPCTuningResource() : this(new ResourceKey(ServiceNPCTuningResource.Type))
		{
		}
	}

	public class SicknessTuningResource : TuningResourceBase
	{
		public static uint Type = 3288062174u;

		public SicknessTuningResource(IResourceKey key) : base(key)
		{
		}

		public SicknessTuningResource() : this(new ResourceKey(SicknessTuningResource.Type))
		{
		}
	}

	/// <summary>
	/// When ReadData fills this holder, text comes from ReadOffsetString, which gives an empty
	/// string rather than null for a null offset. mHash holds the four bytes that follow it.
	/// </summary>
	public class HashedStringData
	{
		public string text;

		public uint mHash;

		public override string ToString()
		{
			return this.text.ToString();
		}
	}

	public class LocKeyData
	{
		public uint mKey;
	}

	/// <summary>
	/// mDataOffset holds an absolute stream position resolved by ReadOffset, or RELOFFSET_NULL when
	/// the value points nowhere.
	/// </summary>
	public class ObjectData
	{
		public long mDataOffset;
	}

	/// <summary>
	/// Holds variant values; because it derives from ObjectData, process_row follows its offset
	/// with the same code and adds mDataHash as the variant attribute.
	/// </summary>
	public class OptionalObjectData : ObjectData
	{
		public uint mDataHash;
	}

	public class StringData
	{
		public string text;
	}

	/// <summary>
	/// mDataOffset locates the first element row and Count tells process_row how many consecutive
	/// rows of that table form the list.
	/// </summary>
	public class VectorData
	{
		public long mDataOffset;

		public int Count;
	}

	/// <summary>
	/// Size is the byte length of one schema entry, made of six four-byte fields (name offset, name
	/// hash, schema hash, schema size, column offset, column count), and is used to bound the
	/// schema count.
	/// </summary>
	public class Schema
	{
		public const int Size = 24;

		public string mnName;

		public uint mnNameHash;

		public uint mnSchemaHash;

		/// <summary>
		/// Byte length of one row; Read expects each row to end at its start plus this size.
		/// </summary>
		public uint mnSchemaSize;

		/// <summary>
		/// Absolute position computed from where the offset field itself starts, since Position is
		/// evaluated before ReadInt32 advances the stream.
		/// </summary>
		public long mnColumnOffset;

		public uint mnNumColumns;

		public SchemaColumn[] Columns;

		/// <summary>
		/// Absolute position of this schema entry; tables refer to schemas by this position, which
		/// findSchemaIndex matches.
		/// </summary>
		public long offset;
	}

	/// <summary>
	/// Size is 20 bytes per column entry: name offset 4, name hash 4, type 2, flags 2, offset
	/// within the row 4, schema offset 4.
	/// </summary>
	public class SchemaColumn
	{
		public const int Size = 20;

		public string mnName;

		public uint mnNameHash;

		public SimDataType mnDataType;

		public ushort mnFlags;

		/// <summary>
		/// Byte offset of this column from the start of a row.
		/// </summary>
		public long mnOffset;

		/// <summary>
		/// Either RELOFFSET_NULL or an absolute position computed from the stream position after
		/// the four-byte field has been read.
		/// </summary>
		public long mnSchemaOffset;

		public int SizeForColumn
		{
			get
			{
				return SimDataBase.GetSizeForType(this.mnDataType);
			}
		}

		public uint AlignmentForColumn
		{
			get
			{
				return SimDataBase.GetAlignmentForType(this.mnDataType);
			}
		}
	}

	/// <summary>
	/// Decodes SimData binary into table_data and row_data objects and renders rows as XElement
	/// trees; subclasses decide what to do with the decoded tables in ProcessData.
	/// </summary>
	public abstract class SimDataBase : XmlResource, IDisplayName, IVersionResource
	{
		/// <summary>
		/// Returned by the find_data lookup passed to process_row: the table and the row found at a
		/// given offset.
		/// </summary>
		protected class DataPair
		{
			public SimDataBase.table_data table;

			public SimDataBase.row_data row;
		}

		/// <summary>
		/// offset is the stream position where the value's bytes began; data is the decoded object
		/// whose runtime type depends on the SimDataType.
		/// </summary>
		public class field_data
		{
			public long offset;

			public object data;
		}

		public class column_data
		{
			public string schema;

			public string name;

			public SimDataType type;

			public SimDataBase.field_data val;

			public object value;

			public uint variant_hash;
		}

		/// <summary>
		/// The table back-reference is excluded from JSON output, so serializing a table does not
		/// loop through table, row and table again.
		/// </summary>
		public class row_data
		{
			[JsonIgnore]
			public SimDataBase.table_data table;

			public long offset;

			public IList<SimDataBase.column_data> data;

			public row_data()
			{
				this.data = new List<SimDataBase.column_data>();
			}
		}

		public class table_data
		{
			public string type;

			public string schema;

			public string name;

			public IList<SimDataBase.row_data> rows;

			public table_data()
			{
				this.rows = new List<SimDataBase.row_data>();
			}
		}

		/// <summary>
		/// The key constructor sets this to 257; Read replaces it with the value stored in the
		/// stream.
		/// </summary>
		protected uint version;

		/// <summary>
		/// Only read from the header when version is at least 257.
		/// </summary>
		protected uint unused;

		/// <summary>
		/// Receives the tables in file order along with every schema, after all rows have been
		/// read.
		/// </summary>
		protected abstract void ProcessData(Stream stream, List<SimDataBase.table_data> table_datas, Schema[] schemas);

		public SimDataBase(IResourceKey key) : base(key)
		{
            this.version = 257u;
		}

		public SimDataBase(uint type) : this(new ResourceKey(type))
		{
			
		}

		/// <summary>
		/// When true, process_row adds an offset attribute carrying the absolute target position to
		/// object and variant elements.
		/// </summary>
		protected virtual bool WriteOffsets
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Returns the byte alignment of a type; callers subtract 1 to get the mask PaddingCount
		/// expects. Unknown types fall back to 1 instead of throwing. Some values differ from the
		/// sizes: HashedString and Vector are 8 bytes but 4-aligned.
		/// </summary>
		public static uint GetAlignmentForType(SimDataType code)
		{
			switch (code)
			{
			case SimDataType.Boolean:
			case SimDataType.Char:
			case SimDataType.SByte:
			case SimDataType.Byte:
				return 1u;
			case SimDataType.Int16:
			case SimDataType.UInt16:
				return 2u;
			case SimDataType.Int32:
			case SimDataType.UInt32:
			case SimDataType.Single:
			case SimDataType.String:
			case SimDataType.HashedString:
			case SimDataType.Object:
			case SimDataType.Vector:
			case SimDataType.Float2:
			case SimDataType.Float3:
			case SimDataType.Float4:
			case SimDataType.LocalizationKey:
			case SimDataType.Variant:
				return 4u;
			case SimDataType.Int64:
			case SimDataType.UInt64:
			case SimDataType.TableSetReference:
			case SimDataType.ResourceKey:
				return 8u;
			default:
				return 1u;
			}
		}

		/// <summary>
		/// Sentinel stored in relative-offset fields to mean no target; it is passed through
		/// unchanged so later code can compare resolved offsets against it.
		/// </summary>
		public static int RELOFFSET_NULL
		{
			get
			{
				return int.MinValue;
			}
		}

		/// <summary>
		/// The setter only marks the resource changed and raises the notification when the value
		/// actually differs.
		/// </summary>
		public uint Version
		{
			get
			{
				return this.version;
			}
			set
			{
                if (this.version != value)
				{
					this.version = value;
					base.IsChanged = true;
					base.OnPropertyChanged("Version");
				}
			}
		}

		/// <summary>
		/// Offsets are relative to the position of the four-byte field itself. For example, a field
		/// at 0x40 holding 0x20 resolves to 0x60. The stream always advances exactly four bytes.
		/// </summary>
		protected long ReadOffset(BinaryReader s)
		{
            long position = s.BaseStream.Position;
			int relOffset = s.ReadInt32();
			if (relOffset == SimDataBase.RELOFFSET_NULL)
			{
				return relOffset;
			}
			return position + relOffset;
		}

		/// <summary>
		/// Byte size a value of each type occupies in a row; unknown types throw.
		/// </summary>
		public static int GetSizeForType(SimDataType typeCode)
		{
			switch (typeCode)
			{
			case SimDataType.Boolean:
			case SimDataType.Char:
			case SimDataType.SByte:
			case SimDataType.Byte:
				return 1;
			case SimDataType.Int16:
			case SimDataType.UInt16:
				return 2;
			case SimDataType.Int32:
			case SimDataType.UInt32:
			case SimDataType.String:
			case SimDataType.Object:
				return 4;
			case SimDataType.Int64:
			case SimDataType.UInt64:
			case SimDataType.HashedString:
			case SimDataType.Vector:
				return 8;
			case SimDataType.Single:
				return 4;
			case SimDataType.Float2:
				return 8;
			case SimDataType.Float3:
				return 12;
			case SimDataType.Float4:
				return 16;
			case SimDataType.TableSetReference:
				return 8;
			case SimDataType.ResourceKey:
				return 16;
			case SimDataType.LocalizationKey:
				return 4;
			case SimDataType.Variant:
				return 8;
			default:
				throw new Exception("unknown datatype");
			}
		}

		/// <summary>
		/// Reads one value at the current position and advances by that type's size. For example,
		/// HashedString consumes a 4-byte string offset plus a 4-byte hash, which is 8 bytes and
		/// matches GetSizeForType. Boolean is kept as a raw byte, Char is read through the reader's
		/// encoding, and LocalizationKey becomes text, for example 255 becomes "0x000000FF".
		/// </summary>
		protected SimDataBase.field_data ReadData(BinaryReader s, SimDataType typeCode, long ds)
		{
            long position = s.BaseStream.Position;
			object data = null;
			switch (typeCode)
			{
			case SimDataType.Boolean:
				data = s.ReadByte();
				break;
			case SimDataType.Byte:
				data = s.ReadByte();
				break;
			case SimDataType.Char:
				data = s.ReadChar();
				break;
			case SimDataType.SByte:
				data = (sbyte)s.ReadByte();
				break;
			case SimDataType.Int16:
				data = s.ReadInt16();
				break;
			case SimDataType.UInt16:
				data = s.ReadUInt16();
				break;
			case SimDataType.Int32:
				data = s.ReadInt32();
				break;
			case SimDataType.UInt32:
				data = s.ReadUInt32();
				break;
			case SimDataType.Int64:
				data = s.ReadInt64();
				break;
			case SimDataType.UInt64:
				data = s.ReadUInt64();
				break;
			case SimDataType.Single:
				data = s.ReadSingle();
				break;
			case SimDataType.String:
				data = this.ReadOffsetString(s);
				break;
			case SimDataType.HashedString:
				data = new HashedStringData
				{
					text = this.ReadOffsetString(s),
					mHash = s.ReadUInt32()
				};
				break;
			case SimDataType.Object:
				data = new ObjectData
				{
					mDataOffset = this.ReadOffset(s)
				};
				break;
			case SimDataType.Vector:
				data = new VectorData
				{
					mDataOffset = this.ReadOffset(s),
					Count = s.ReadInt32()
				};
				break;
			case SimDataType.Float2:
				data = new float[]
				{
					s.ReadSingle(),
					s.ReadSingle()
				};
				break;
			case SimDataType.Float3:
				data = new float[]
				{
					s.ReadSingle(),
					s.ReadSingle(),
					s.ReadSingle()
				};
				break;
			case SimDataType.Float4:
				data = new float[]
				{
					s.ReadSingle(),
					s.ReadSingle(),
					s.ReadSingle(),
					s.ReadSingle()
				};
				break;
			case SimDataType.TableSetReference:
				data = s.ReadUInt64();
				break;
			case SimDataType.ResourceKey:
				data = new ResourceKey
				{
					Instance = s.ReadUInt64(),
					Type = s.ReadUInt32(),
					Group = s.ReadUInt32()
				};
				break;
			case SimDataType.LocalizationKey:
				data = "0x" + s.ReadUInt32().ToString("X8");
				break;
			case SimDataType.Variant:
				data = new OptionalObjectData
				{
					mDataOffset = this.ReadOffset(s),
					mDataHash = s.ReadUInt32()
				};
				break;
			default:
				throw new Exception("unknown datatype");
			}
			return new SimDataBase.field_data
			{
				data = data,
				offset = position
			};
		}

		/// <summary>
		/// Follows a relative offset to a null-terminated string and then restores the position
		/// just after the field, so callers see a plain four-byte read. A null offset yields "".
		/// </summary>
		protected string ReadOffsetString(BinaryReader s)
		{
            Stream baseStream = s.BaseStream;
			long position = baseStream.Position;
			int relOffset = s.ReadInt32();
			if (relOffset == SimDataBase.RELOFFSET_NULL)
			{
				return "";
			}
			long returnPosition = baseStream.Position;
			baseStream.Position = position + relOffset;
			string result = this.ReadString(s);
			baseStream.Position = returnPosition;
			return result;
		}

		/// <summary>
		/// Collects bytes up to a zero byte and decodes them as UTF-8. Reaching the end of the
		/// stream before a zero makes BinaryReader.ReadByte throw EndOfStreamException.
		/// </summary>
		protected string ReadString(BinaryReader s)
		{
			List<byte> list = new List<byte>();
			byte b;
			while ((b = s.ReadByte()) != 0)
			{
				list.Add(b);
			}
			return Encoding.UTF8.GetString(list.ToArray());
		}

		/// <summary>
		/// Writes the same layout ReadString reads back: UTF-8 bytes followed by a single zero
		/// terminator.
		/// </summary>
		protected void WriteString(BinaryWriter s, string str)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(str);
			s.Write(bytes);
			s.Write((byte)0);
		}

		/// <summary>
		/// alignmentMask is alignment minus 1, so the result is the number of bytes to the next
		/// multiple. For example, position 19 with mask 15 gives -19 &amp; 15 = 13, reaching 32.
		/// This is only correct for power-of-two alignments.
		/// </summary>
		protected long PaddingCount(long nCurPos, uint alignmentMask)
		{
			return -nCurPos & alignmentMask;
		}

		/// <summary>
		/// Writes the zero bytes that PaddingCount says are needed to reach the next boundary.
		/// </summary>
		protected void WriteAlignment(Stream stream, uint alignmentMask)
		{
			BinaryWriter bw = new BinaryWriter(stream);
			long position = stream.Position;
			long count = this.PaddingCount(position, alignmentMask);
			bw.Write(new byte[count]);
		}

		/// <summary>
		/// Consumes the padding bytes up to the next boundary and only logs when any of them is
		/// non-zero; it never throws. Near the end of the stream ReadBytes may return fewer bytes.
		/// </summary>
		protected void SeekToAlignment(Stream stream, uint alignmentMask)
		{
			BinaryReader binaryReader = new BinaryReader(stream);
			long position = stream.Position;
			long count = this.PaddingCount(position, alignmentMask);
			byte[] source = binaryReader.ReadBytes((int)count);
			if (source.Any((byte x) => x != 0))
			{
				BRADATOLog.Instance.Log(new InvalidDataException("SimData resource has invalid data in the padding bytes."));
			}
		}

		/// <summary>
		/// Rejects negative counts and counts whose entries cannot fit in the bytes that remain.
		/// For example, 100 bytes left with 28-byte entries allows at most 3. Dividing the
		/// remaining length avoids overflowing count times entrySize.
		/// </summary>
		private static void CheckEntryCount(Stream stream, long count, int entrySize)
		{
			if (count < 0L || count > (stream.Length - stream.Position) / entrySize)
			{
				throw new InvalidDataException("SimData resource has an invalid entry count.");
			}
		}

		public override void Read(Stream stream)
		{
			BinaryReader binaryReader = new BinaryReader(stream, Encoding.ASCII);
			// The first four bytes must read as ASCII "DATA".
			string fileId = Encoding.ASCII.GetString(binaryReader.ReadBytes(4));
			if (fileId != "DATA")
			{
				throw new InvalidDataException("SimData resource has an invalid file identifier.");
			}
			this.version = binaryReader.ReadUInt32();
            VersionResourceExtensions.CheckVersion(this, 257u, 0u);
			// Each header offset is relative to its own field, so the field position is recorded
			// before the offset is read.
			long tableInfoOffsetPos = stream.Position;
			int tableInfoOffset = binaryReader.ReadInt32();
			int tableCount = binaryReader.ReadInt32();
            long schemaOffsetPos = stream.Position;
			int schemaOffset = binaryReader.ReadInt32();
			int mnNumSchemas = binaryReader.ReadInt32();
			if (version >= 257)
			{
				this.unused = binaryReader.ReadUInt32();
			}
			// After the header is padded to a 16-byte boundary, the table entries must start
			// exactly there; otherwise the offsets are unusable and reading stops.
			long tableInfoStart = tableInfoOffsetPos + tableInfoOffset;
			this.SeekToAlignment(stream, 15u);
			if (stream.Position != tableInfoStart)
			{
				throw new Exception("Bad SimData offset");
			}
			// Each table entry is 28 bytes, made of seven four-byte fields.
			SimDataBase.CheckEntryCount(stream, tableCount, 28);
			TableInfo[] tableInfos = new TableInfo[tableCount];
			for (int i = 0; i < tableCount; i++)
			{
				TableInfo tableInfo = default(TableInfo);
				tableInfo.mnName = this.ReadOffsetString(binaryReader);
				tableInfo.mnNameHash = binaryReader.ReadUInt32();
				// Recorded so that mnSchemaOffset can later be turned into the absolute schema
				// position that findSchemaIndex matches.
				tableInfo.mnSchemaOffsetPos = stream.Position;
				tableInfo.mnSchemaOffset = binaryReader.ReadInt32();
				tableInfo.mnDataType = (SimDataType)binaryReader.ReadUInt32();
				tableInfo.mnRowSize = binaryReader.ReadUInt32();
				tableInfo.mnRowOffsetPos = stream.Position;
				tableInfo.mnRowOffset = binaryReader.ReadInt32();
				tableInfo.mnRowCount = binaryReader.ReadUInt32();
				tableInfos[i] = tableInfo;
			}
            // Row data directly follows the table entries; this position is saved because the
            // schemas and strings are read first.
            long rowDataStart = stream.Position;
            long schemaStart = schemaOffsetPos + schemaOffset;
			stream.Position = schemaStart;
			SimDataBase.CheckEntryCount(stream, mnNumSchemas, Schema.Size);
			Schema[] schemas = new Schema[mnNumSchemas];
			for (int j = 0; j < mnNumSchemas; j++)
			{
				Schema schema = new Schema();
				schema.offset = stream.Position;
				schema.mnName = this.ReadOffsetString(binaryReader);
				schema.mnNameHash = binaryReader.ReadUInt32();
				schema.mnSchemaHash = binaryReader.ReadUInt32();
				schema.mnSchemaSize = binaryReader.ReadUInt32();
				schema.mnColumnOffset = stream.Position + binaryReader.ReadInt32();
				schema.mnNumColumns = binaryReader.ReadUInt32();
				// The column count is bounded against the bytes left from the current point in the
				// schema block.
				SimDataBase.CheckEntryCount(stream, schema.mnNumColumns, SchemaColumn.Size);
				schema.Columns = new SchemaColumn[schema.mnNumColumns];
				schemas[j] = schema;
			}

            // Column entries are read back to back in schema order, starting where the schema
            // entries end.
            for (int k = 0; k < mnNumSchemas; k++)
			{
				Schema schema = schemas[k];
				for (int l = 0; l < schema.mnNumColumns; l++)
				{
					SchemaColumn schemaColumn = new SchemaColumn();
					schemaColumn.mnName = this.ReadOffsetString(binaryReader);
					schemaColumn.mnNameHash = binaryReader.ReadUInt32();
					schemaColumn.mnDataType = (SimDataType)binaryReader.ReadUInt16();
					schemaColumn.mnFlags = binaryReader.ReadUInt16();
					schemaColumn.mnOffset = binaryReader.ReadUInt32();
					int columnSchemaOffset = binaryReader.ReadInt32();
					if (columnSchemaOffset != SimDataBase.RELOFFSET_NULL)
					{
						schemaColumn.mnSchemaOffset = stream.Position + columnSchemaOffset;
					}
					else
					{
						schemaColumn.mnSchemaOffset = SimDataBase.RELOFFSET_NULL;
					}
					schema.Columns[l] = schemaColumn;
				}
			}
			// Everything from the end of the columns to the end of the stream is read as
			// null-terminated strings, which leaves the reader at the end before it seeks back to
			// the rows.
			string poolString = null;
			List<string> stringPool = new List<string>();
			while (stream.Position != stream.Length)
			{
				poolString = this.ReadString(binaryReader);
				stringPool.Add(poolString);
			}
			stream.Position = rowDataStart;
            uint rowAlignment = 0u;
			uint columnAlignment = 0u;
			// Linear search by absolute entry position; -1 means the table has no schema and its
			// rows are single values.
			Func<long, int> findSchemaIndex = delegate(long offset)
			{
				for (int i = 0; i < mnNumSchemas; i++)
				{
					if (offset == schemas[i].offset)
					{
						return i;
					}
				}
				return -1;
			};
			List<SimDataBase.table_data> tables = new List<SimDataBase.table_data>();
            long dataStart = stream.Position;
			for (int m = 0; m < tableCount; m++)
			{
				TableInfo tableInfo = tableInfos[m];
				// Every table starts on a 16-byte boundary. For SimDataResource keys it is further
				// aligned with mask mnRowSize - 1, which only means a boundary when the row size
				// is a power of two.
				this.SeekToAlignment(stream, 15u);
				if (base.Key.Type == SimDataResource.Type)
				{
					this.SeekToAlignment(stream, tableInfo.mnRowSize - 1u);
				}
				List<SimDataBase.row_data> rows = new List<SimDataBase.row_data>();
				string tableName = tableInfo.mnName;
				SimDataType mnDataType = tableInfo.mnDataType;
                // Reset for each table so a previous table's widest column does not affect this
                // table's row padding.
                rowAlignment = 1u;
				int schemaIndex = findSchemaIndex.Invoke(tableInfo.mnSchemaOffset + tableInfo.mnSchemaOffsetPos);
				Schema rowSchema = null;
				string schemaName = "";
				if (schemaIndex >= 0)
				{
					rowSchema = schemas[schemaIndex];
					schemaName = rowSchema.mnName;
				}
				SimDataBase.table_data table = new SimDataBase.table_data
				{
					type = mnDataType.ToString(),
					schema = schemaName,
					name = tableName
				};
				for (int rowIndex = 0; rowIndex < tableInfo.mnRowCount; rowIndex++)
				{
					SimDataBase.field_data data = null;
					long rowOffset = stream.Position;
					// Without a schema, each row is one value of the table's data type, followed
					// by padding to that type's alignment. For example, Float3 aligns to 4, so
					// mask 3 is used.
					if (schemaIndex < 0)
					{
						long valueOffset = stream.Position;
						data = this.ReadData(binaryReader, mnDataType, dataStart);
						rows.Add(new SimDataBase.row_data
						{
							table = table,
							offset = valueOffset,
							data = new SimDataBase.column_data[]
							{
								new SimDataBase.column_data
								{
									type = mnDataType,
									val = data,
									schema = table.schema
								}
							}
						});
						rowAlignment = SimDataBase.GetAlignmentForType(mnDataType);
						this.SeekToAlignment(stream, rowAlignment - 1u);
					}
					else
					{
						ulong rowStart = (ulong)stream.Position;
						// Columns are sorted by their row offset so reading moves forward through
						// the row; the sort is repeated for every row.
						List<SchemaColumn> columnsByOffset = rowSchema.Columns.OrderBy((SchemaColumn x) => x.mnOffset).ToList<SchemaColumn>();
						List<SimDataBase.column_data> columns = new List<SimDataBase.column_data>();
						int bytesRead = 0;
						for (int n = 0; n < rowSchema.mnNumColumns; n++)
						{
							SchemaColumn column = columnsByOffset[n];
							string columnName = column.mnName;
							SimDataType columnType = column.mnDataType;
							// The expected padding comes from the bytes consumed so far in this
							// row. For example, after 5 bytes an Int32 column (alignment 4) has
							// remainder 1 and padding 3, so its declared offset should be 8.
							columnAlignment = SimDataBase.GetAlignmentForType(columnType);
							long columnPos = (long)rowStart + column.mnOffset;
							int padding = 0;
							uint alignmentForColumn = column.AlignmentForColumn;
							long remainder = bytesRead % alignmentForColumn;
							if (remainder > 0L)
							{
								padding = (int)(alignmentForColumn - remainder);
							}
							if ((bytesRead + padding) != column.mnOffset)
							{
								BRADATOLog.Instance.Log(new InvalidDataException("Bad offset"));
							}
							// Compares the padding to reach this column's alignment from the
							// current stream position with the padding computed from bytesRead,
							// logging when they differ.
							if (this.PaddingCount(stream.Position, alignmentForColumn - 1u) != padding)
							{
								BRADATOLog.Instance.Log(new InvalidDataException("Unexpected alignment"));
							}
							// The declared column offset always wins: the stream seeks there even
							// if the checks above logged a mismatch.
							stream.Position = columnPos;
							SimDataBase.field_data fieldData = this.ReadData(binaryReader, columnType, dataStart);
							// A row's alignment is the largest alignment among its columns, and it
							// controls the padding after the row.
							if (columnAlignment > rowAlignment)
							{
								rowAlignment = columnAlignment;
							}
							columns.Add(new SimDataBase.column_data
							{
								name = columnName,
								val = fieldData,
								type = columnType
							});
							// Measured from the row start after the read, so any gaps skipped by
							// seeking are counted too.
							bytesRead = (int)(stream.Position - (long)rowStart);
						}
						rows.Add(new SimDataBase.row_data
						{
							table = table,
							offset = rowOffset,
							data = columns
						});
						// Pads to the row alignment and expects to land at row start plus the
						// schema's size. A mismatch is only logged; the stream is not moved to
						// rowEnd.
						this.SeekToAlignment(stream, rowAlignment - 1u);
						long rowEnd = (long)rowStart + schemas[schemaIndex].mnSchemaSize;
						if (stream.Position != rowEnd)
						{
							BRADATOLog.Instance.Log(new InvalidDataException("Bad offset"));
						}
					}
				}
				table.rows = rows;
				tables.Add(table);
				this.SeekToAlignment(stream, 15u);
			}
			// Subclasses receive the fully decoded tables here, with the stream positioned after
			// the last table's padding.
			this.ProcessData(stream, tables, schemas);
		}

		/// <summary>
		/// Yields one element per column: V for variants, U for objects, L for vectors and T for
		/// plain values. It recurses into referenced rows through find_data. Being an iterator, it
		/// runs only when enumerated, for example when XElement.Add consumes it.
		/// </summary>
		protected IEnumerable<XElement> process_row(SimDataBase.row_data r, Func<long, SimDataBase.DataPair> find_data, Schema[] schemas, bool include_type = false)
		{
			foreach (SimDataBase.column_data column in r.data)
			{
				XElement E = new XElement(XName.Get("U"), new object[0]);
				if (include_type)
				{
					E.Add(new XAttribute(XName.Get("type"), column.type));
				}
				if (column.name != null)
				{
					E.Add(new XAttribute(XName.Get("name"), column.name));
				}
				switch (column.type)
				{
				case SimDataType.Object:
				case SimDataType.Variant:
				{
					// This cast works for both Object and Variant because OptionalObjectData
					// derives from ObjectData.
					ObjectData objectData = (ObjectData)column.val.data;
					OptionalObjectData optionalObjectData = column.val.data as OptionalObjectData;
					if (optionalObjectData != null)
					{
						E.Name = XName.Get("V");
						E.SetAttributeValue(XName.Get("variant"), "0x" + optionalObjectData.mDataHash.ToString("X8"));
					}
					// A null offset leaves the element without children or a schema attribute.
					if (objectData.mDataOffset != SimDataBase.RELOFFSET_NULL)
					{
						SimDataBase.DataPair refobj = find_data(objectData.mDataOffset);
						SimDataBase.table_data table = refobj.table;
						Schema schema = schemas.FirstOrDefault((Schema x) => x.mnName == table.schema);
						if (schema != null)
						{
							E.Add(new XAttribute(XName.Get("schema"), table.schema));
						}
						if (this.WriteOffsets)
						{
							E.Add(new XAttribute(XName.Get("offset"), objectData.mDataOffset));
						}
						if (refobj != null)
						{
							// A type attribute is added to nested elements only when the
							// referenced table has a blank schema name, because nothing else would
							// identify their type.
							E.Add(this.process_row(refobj.row, find_data, schemas, string.IsNullOrWhiteSpace(table.schema)));
						}
					}
					break;
				}
				case SimDataType.Vector:
				{
					VectorData vectorData = (VectorData)column.val.data;
					E.Name = XName.Get("L");
					// A vector with Count 0 becomes an empty L element.
					if (vectorData.Count > 0)
					{
						SimDataBase.DataPair refobj2 = find_data(vectorData.mDataOffset);
						SimDataBase.row_data row = refobj2.row;
						Schema schema2 = schemas.FirstOrDefault((Schema x) => x.mnName == row.table.schema);
						if (row != null)
						{
							// Elements from schema tables are wrapped in a U element that carries
							// the table type and schema; schemaless values are emitted directly
							// with their type.
							if (!string.IsNullOrEmpty(row.table.schema))
							{
								E.Add(new XElement(XName.Get("U"), new object[]
								{
									new XAttribute(XName.Get("type"), row.table.type),
									new XAttribute(XName.Get("schema"), row.table.schema),
									this.process_row(row, find_data, schemas, false)
								}));
							}
							else
							{
								E.Add(this.process_row(row, find_data, schemas, true));
							}
							SimDataBase.table_data table2 = row.table;
							// List elements are the Count consecutive rows of the same table,
							// starting at the first one. If Count runs past the table's last row,
							// ElementAt throws ArgumentOutOfRangeException.
							int firstIndex = table2.rows.ToList<SimDataBase.row_data>().IndexOf(row);
							for (int i = 1; i < vectorData.Count; i++)
							{
								SimDataBase.row_data row2 = table2.rows.ElementAt(firstIndex + i);
								if (!string.IsNullOrEmpty(row2.table.schema))
								{
									E.Add(new XElement(XName.Get("U"), new object[]
									{
										new XAttribute(XName.Get("type"), row2.table.type),
										new XAttribute(XName.Get("schema"), row2.table.schema),
										this.process_row(row2, find_data, schemas, false)
									}));
								}
								else
								{
									E.Add(this.process_row(row2, find_data, schemas, true));
								}
							}
						}
					}
					break;
				}
				default:
				{
					// Plain values become T elements whose text comes from FormatValue.
					E.Name = XName.Get("T");
					E.Add(new XText(this.FormatValue(column.val.data)));
					break;
				}
				}
				yield return E;
			}
		}

		/// <summary>
		/// Arrays are joined with commas using invariant formatting, for example float[]{1.5f, 2f}
		/// becomes "1.5,2". Any value whose text contains U+0000, which is the only character UTF-8
		/// encodes as a zero byte, is rendered as an empty string. Single values use invariant
		/// formatting.
		/// </summary>
		protected virtual string FormatValue(object value)
		{
			if (value is int[])
			{
				return string.Join(",", ((int[])value).Select((int x) => x.ToString(CultureInfo.InvariantCulture)));
			}
			if (value is float[])
			{
				return string.Join(",", ((float[])value).Select((float x) => x.ToString(CultureInfo.InvariantCulture)));
			}
			if (Encoding.UTF8.GetBytes(value.ToString()).Contains((byte)0))
			{
				return string.Empty;
			}
			if (value is float)
			{
				return ((float)value).ToString(CultureInfo.InvariantCulture);
			}
			return value.ToString();
		}

		public virtual string DisplayName
		{
			get
			{
				return this.Name;
			}
		}

		/// <summary>
		/// Parses Data again on every call, returning null when there are no bytes. Setting
		/// XmlResolver to null stops external entities from being resolved while loading.
		/// </summary>
		private XDocument GetDocument()
		{
            if (Data == null || Data.Length == 0) return null;
            using (var ms = new MemoryStream(Data))
            {
                return XDocument.Load(new XmlTextReader(ms) { XmlResolver = null });
            }
        }

		/// <summary>
		/// Returns the first name attribute in document order, whichever element carries it.
		/// </summary>
		private XAttribute GetNameAttribute(XDocument xd)
		{
			if (xd == null)
			{
				return null;
			}
			return xd.Descendants().Select((XElement x) => x.Attribute(XName.Get("name"))).Where((XAttribute x) => x != null).FirstOrDefault<XAttribute>();
		}

		/// <summary>
		/// Returns an empty string when there is no document or no name attribute.
		/// </summary>
		public string Name
		{
			get
			{
				XDocument document = this.GetDocument();
				XAttribute nameAttribute = this.GetNameAttribute(document);
				if (nameAttribute == null)
				{
					return string.Empty;
				}
				return nameAttribute.Value;
			}
			set
			{
				// Returning early on an identical name avoids reparsing and change notifications
				// that would report nothing new.
				if (string.Equals(this.Name, value, StringComparison.Ordinal))
				{
					return;
				}
				// When the document exists but has no name attribute, it is still written back
				// unchanged. Even with no document, the resource is marked changed and both
				// notifications are raised.
				XDocument document = this.GetDocument();
				if (document != null)
				{
					XAttribute nameAttribute = this.GetNameAttribute(document);
					if (nameAttribute != null)
					{
						nameAttribute.Value = value;
					}
					XmlText = document.ToString();
				}
				IsChanged = true;
				base.OnPropertyChanged("DisplayName");
				base.OnPropertyChanged("Name");
			}
		}
	}
}
