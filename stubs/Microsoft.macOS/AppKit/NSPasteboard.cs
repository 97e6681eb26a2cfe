// Stand-in for Apple's AppKit, which no registry here serves: NSPasteboard.
// Only the members the Mac front end calls. A pasteboard keeps its contents in memory, by type
// (strings, data) and as objects (URLs, strings); the general pasteboard lives for the run.

using Foundation;
using ObjCRuntime;

namespace AppKit
{
	public partial class NSPasteboard : NSObject
	{
		public NSPasteboard() { }
		public NSPasteboard(IntPtr handle) : base(handle) { }
		protected NSPasteboard(NSObjectFlag t) : base(t) { }
		public NSPasteboard(NSCoder coder) : base(coder) { }

		public static readonly string NSStringType = "public.utf8-plain-text";
		public static readonly string NSUrlType = "public.url";
		public static readonly string NSFilenamesType = "NSFilenamesPboardType";

		public static NSPasteboard GeneralPasteboard { get; } = new NSPasteboard();

		readonly Dictionary<string, object> contents = new Dictionary<string, object>();
		readonly List<NSObject> objects = new List<NSObject>();

		public nint ChangeCount { get; private set; }

		public string[] Types
		{
			get
			{
				lock (contents)
					return contents.Keys.ToArray();
			}
		}

		public nint ClearContents()
		{
			lock (contents)
			{
				contents.Clear();
				objects.Clear();
				return ++ChangeCount;
			}
		}

		public nint DeclareTypes(string[] newTypes, NSObject newOwner) => ClearContents();

		bool Set(string type, object value)
		{
			lock (contents)
				contents[type] = value;
			return true;
		}

		object Get(string type)
		{
			lock (contents)
				return contents.TryGetValue(type, out var value) ? value : null;
		}

		public bool SetStringForType(string str, string dataType) => Set(dataType, str);

		public string GetStringForType(string dataType) => Get(dataType) as string;

		public bool SetDataForType(NSData data, string dataType) => Set(dataType, data);

		public NSData GetDataForType(string dataType) => Get(dataType) as NSData ?? (Get(dataType) is string text ? NSData.FromArray(System.Text.Encoding.UTF8.GetBytes(text)) : null);

		/// <summary>Adds objects (URLs, strings) to the pasteboard.</summary>
		public bool WriteObjects(NSObject[] objects)
		{
			lock (contents)
			{
				foreach (var item in objects)
				{
					this.objects.Add(item);
					if (item is NSUrl url)
						contents[NSUrlType] = url.AbsoluteString;
					else if (item is NSString text)
						contents[NSStringType] = text.ToString();
				}
			}
			return true;
		}

		/// <summary>The objects on the pasteboard of the classes asked for.</summary>
		public NSObject[] ReadObjectsForClasses(Class[] classArray, NSDictionary options)
		{
			lock (contents)
				return objects.Where(o => classArray.Any(c => c.Type.IsInstanceOfType(o))).ToArray();
		}
	}
}
