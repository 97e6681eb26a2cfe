// Stand-in for Apple's Foundation, which no registry here serves: NSDictionary, NSMutableDictionary.
// Only the members the Mac front end calls. Keys compare as isEqual: does (NSString by its text).

namespace Foundation
{
	public partial class NSDictionary : NSObject, IEnumerable<KeyValuePair<NSObject, NSObject>>
	{
		public NSDictionary() { }
		public NSDictionary(IntPtr handle) : base(handle) { }
		protected NSDictionary(NSObjectFlag t) : base(t) { }
		public NSDictionary(NSCoder coder) : base(coder) { }

		internal readonly Dictionary<NSObject, NSObject> entries = new Dictionary<NSObject, NSObject>();

		public static NSDictionary FromObjectAndKey(NSObject obj, NSObject key)
		{
			var dictionary = new NSDictionary();
			dictionary.entries[key] = obj;
			return dictionary;
		}

		public static NSDictionary FromObjectsAndKeys(NSObject[] objects, NSObject[] keys)
		{
			var dictionary = new NSDictionary();
			// Arrays of different lengths are cut to the shorter one here, so extra keys or
			// objects are dropped; the platform's FromObjectsAndKeys throws ArgumentException
			// instead.
			for (int i = 0; i < Math.Min(objects.Length, keys.Length); i++)
				dictionary.entries[keys[i]] = objects[i];
			return dictionary;
		}

		public nuint Count => (nuint)entries.Count;

		public NSObject[] Keys => entries.Keys.ToArray();

		public NSObject[] Values => entries.Values.ToArray();

		public NSObject ObjectForKey(NSObject key) => key != null && entries.TryGetValue(key, out var value) ? value : null;

		public bool ContainsKey(NSObject key) => key != null && entries.ContainsKey(key);

		public virtual NSObject this[NSObject key]
		{
			get => ObjectForKey(key);
			set => throw new NotSupportedException("An NSDictionary cannot be changed; use NSMutableDictionary.");
		}

		public NSObject this[NSString key]
		{
			get => ObjectForKey(key);
			set => this[(NSObject)key] = value;
		}

		public NSObject this[string key]
		{
			get => ObjectForKey(new NSString(key));
			set => this[(NSObject)new NSString(key)] = value;
		}

		public override NSObject ValueForKey(NSString key) => ObjectForKey(key);

		public virtual NSObject MutableCopy()
		{
			var copy = new NSMutableDictionary();
			foreach (var pair in entries)
				copy.entries[pair.Key] = pair.Value;
			return copy;
		}

		public IEnumerator<KeyValuePair<NSObject, NSObject>> GetEnumerator() => entries.GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public partial class NSMutableDictionary : NSDictionary
	{
		public NSMutableDictionary() { }
		public NSMutableDictionary(IntPtr handle) : base(handle) { }
		protected NSMutableDictionary(NSObjectFlag t) : base(t) { }
		public NSMutableDictionary(NSCoder coder) : base(coder) { }

		public override NSObject this[NSObject key]
		{
			get => ObjectForKey(key);
			set
			{
				if (value == null)
					entries.Remove(key);
				else
					entries[key] = value;
			}
		}

		public override void SetValueForKey(NSObject value, NSString key) => this[key] = value;

		public void Add(NSObject key, NSObject value)
		{
			entries[key] = value;
		}

		public bool Remove(NSObject key) => entries.Remove(key);

		public void Clear() => entries.Clear();
	}
}
