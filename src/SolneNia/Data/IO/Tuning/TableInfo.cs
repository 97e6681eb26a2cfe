namespace SolneNia.Data.IO.Tuning
{
	/// <summary>
	/// One table header of a SimData resource, as SimDataBase.Read finds it.
	/// </summary>
	public struct TableInfo
	{
		public string mnName;

		public uint mnNameHash;

		public long mnSchemaOffsetPos;

		public int mnSchemaOffset;

		public SimDataType mnDataType;

		public uint mnRowSize;

		public long mnRowOffsetPos;

		public int mnRowOffset;

		public uint mnRowCount;
	}
}
