// Stand-in for Apple's Foundation, which no registry here serves: NSAttributedString, NSMutableAttributedString.
// Only the members the Mac front end calls. The text keeps its attributes as (key, value, range)
// entries; nothing is drawn.

using AppKit;

namespace Foundation
{
	public partial class NSAttributedString : NSObject
	{
		public NSAttributedString() { }
		public NSAttributedString(IntPtr handle) : base(handle) { }
		protected NSAttributedString(NSObjectFlag t) : base(t) { }
		public NSAttributedString(NSCoder coder) : base(coder) { }
		public NSAttributedString(string str) { Value = str ?? string.Empty; }

		public NSAttributedString(string str, NSDictionary attributes) : this(str)
		{
			foreach (var pair in attributes ?? new NSDictionary())
				attributeRuns.Add((pair.Key, pair.Value, new NSRange(0, Length)));
		}

		public NSAttributedString(string str, NSStringAttributes attributes) : this(str, attributes?.Dictionary) { }

		private protected readonly List<(NSObject Key, NSObject Value, NSRange Range)> attributeRuns = new List<(NSObject, NSObject, NSRange)>();

		/// <summary>The text.</summary>
		public string Value { get; private protected set; } = string.Empty;

		public nint Length => Value.Length;

		static bool Covers(NSRange range, nint location) => location >= range.Location && location < range.Location + range.Length;

		/// <summary>The attributes at the character, and the range around it where no attribute starts or ends.</summary>
		public NSDictionary GetAttributes(nint location, out NSRange effectiveRange)
		{
			var attributes = new NSMutableDictionary();
			nint start = 0, end = Length;
			foreach (var (key, value, range) in attributeRuns)
			{
				if (Covers(range, location))
					attributes[key] = value;
				foreach (var edge in new[] { range.Location, range.Location + range.Length })
				{
					if (edge <= location && edge > start)
						start = edge;
					else if (edge > location && edge < end)
						end = edge;
				}
			}
			effectiveRange = new NSRange(start, end - start);
			return attributes;
		}

		/// <summary>The link (NSStringAttributeKey.Link) at the character.</summary>
		public NSUrl GetUrl(nint location, out NSRange effectiveRange)
		{
			return GetAttributes(location, out effectiveRange).ObjectForKey(NSStringAttributeKey.Link) as NSUrl;
		}
	}

	public partial class NSMutableAttributedString : NSAttributedString
	{
		public NSMutableAttributedString() { }
		public NSMutableAttributedString(IntPtr handle) : base(handle) { }
		protected NSMutableAttributedString(NSObjectFlag t) : base(t) { }
		public NSMutableAttributedString(NSCoder coder) : base(coder) { }
		public NSMutableAttributedString(string str) : base(str) { }

		public void AddAttribute(NSString attributeName, NSObject value, NSRange range) => attributeRuns.Add((attributeName, value, range));

		/// <summary>Nothing is laid out here: grouping edits changes nothing.</summary>
		public void BeginEditing() { }
		public void EndEditing() { }
	}
}
