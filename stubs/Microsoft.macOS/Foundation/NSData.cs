// Stand-in for Apple's Foundation, which no registry here serves: NSData, NSMutableData.
// Only the members the Mac front end calls. The bytes are held in memory.

namespace Foundation
{
	public partial class NSData : NSObject
	{
		public NSData() { }
		public NSData(IntPtr handle) : base(handle) { }
		protected NSData(NSObjectFlag t) : base(t) { }
		public NSData(NSCoder coder) : base(coder) { }

		internal readonly System.IO.MemoryStream bytes = new System.IO.MemoryStream();

		/// <summary>
		/// A null buffer throws NullReferenceException here from buffer.Length, where the
		/// platform's FromArray rejects it with ArgumentNullException.
		/// </summary>
		public static NSData FromArray(byte[] buffer)
		{
			var data = new NSData();
			data.bytes.Write(buffer, 0, buffer.Length);
			return data;
		}

		public static NSData FromFile(string path)
		{
			return System.IO.File.Exists(path) ? FromArray(System.IO.File.ReadAllBytes(path)) : null;
		}

		public nuint Length => (nuint)bytes.Length;

		public byte[] ToArray() => bytes.ToArray();

		public System.IO.Stream AsStream() => new System.IO.MemoryStream(bytes.ToArray(), false);
	}

	public partial class NSMutableData : NSData
	{
		public NSMutableData() { }
		public NSMutableData(IntPtr handle) : base(handle) { }
		protected NSMutableData(NSObjectFlag t) : base(t) { }
		public NSMutableData(NSCoder coder) : base(coder) { }

		public static NSMutableData Create() => new NSMutableData();

		public void AppendBytes(byte[] bytes)
		{
			this.bytes.Write(bytes, 0, bytes.Length);
		}

		public void AppendData(NSData other)
		{
			AppendBytes(other.ToArray());
		}

		public void SetLength(nuint len)
		{
			bytes.SetLength((long)len);
		}
	}
}
