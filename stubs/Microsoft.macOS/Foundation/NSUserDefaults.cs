// Stand-in for Apple's Foundation, which no registry here serves: NSUserDefaults.
// Only the members the Mac front end calls. The defaults live in memory for the run; nothing
// sets AppleInterfaceStyle, so the look is the light one.

namespace Foundation
{
	public partial class NSUserDefaults : NSObject
	{
		public NSUserDefaults() { }
		public NSUserDefaults(IntPtr handle) : base(handle) { }
		protected NSUserDefaults(NSObjectFlag t) : base(t) { }
		public NSUserDefaults(NSCoder coder) : base(coder) { }

		public static NSUserDefaults StandardUserDefaults { get; } = new NSUserDefaults();

		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		object Get(string key)
		{
			lock (values)
				return values.TryGetValue(key, out var value) ? value : null;
		}

		void Set(string key, object value)
		{
			lock (values)
				values[key] = value;
		}

		public string StringForKey(string defaultName) => Get(defaultName) as string;

		public void SetString(string value, string defaultName) => Set(defaultName, value);

		public bool BoolForKey(string defaultName) => Get(defaultName) is bool b && b;

		public void SetBool(bool value, string defaultName) => Set(defaultName, value);

		public nint IntForKey(string defaultName) => Get(defaultName) is nint n ? n : 0;

		public void SetInt(nint value, string defaultName) => Set(defaultName, value);

		public void RemoveObject(string defaultName)
		{
			lock (values)
				values.Remove(defaultName);
		}

		public bool Synchronize() => true;
	}
}
