// Stand-in for Apple's Foundation, which no registry here serves: NSNotification, NSNotificationCenter.
// Only the members the Mac front end calls. A posted notification reaches its observers at once,
// on the posting thread.

namespace Foundation
{
	public partial class NSNotification : NSObject
	{
		public NSNotification() { }
		public NSNotification(IntPtr handle) : base(handle) { }
		protected NSNotification(NSObjectFlag t) : base(t) { }
		public NSNotification(NSCoder coder) : base(coder) { }

		public static NSNotification FromName(string name, NSObject obj = null, NSDictionary userInfo = null)
		{
			return new NSNotification { Name = name, Object = obj, UserInfo = userInfo };
		}

		public string Name { get; private set; }

		public NSObject Object { get; private set; }

		public NSDictionary UserInfo { get; private set; }
	}

	public partial class NSNotificationCenter : NSObject
	{
		public NSNotificationCenter() { }
		public NSNotificationCenter(IntPtr handle) : base(handle) { }
		protected NSNotificationCenter(NSObjectFlag t) : base(t) { }
		public NSNotificationCenter(NSCoder coder) : base(coder) { }

		public static NSNotificationCenter DefaultCenter { get; } = new NSNotificationCenter();

		sealed class Observer : NSObject
		{
			public string Name;
			public NSObject From;
			public Action<NSNotification> Notify;
		}

		readonly List<Observer> observers = new List<Observer>();

		/// <summary>Calls <paramref name="notify"/> for each notification of that name (any name for null)
		/// from <paramref name="fromObject"/> (any object for null); the result removes it again.</summary>
		public NSObject AddObserver(NSString aName, Action<NSNotification> notify, NSObject fromObject = null)
		{
			var observer = new Observer { Name = (string)aName, From = fromObject, Notify = notify };
			lock (observers)
				observers.Add(observer);
			return observer;
		}

		public void RemoveObserver(NSObject observer)
		{
			lock (observers)
				observers.Remove(observer as Observer);
		}

		public void PostNotification(NSNotification notification)
		{
			Observer[] matching;
			lock (observers)
				matching = observers.Where(o => (o.Name == null || o.Name == notification.Name) && (o.From == null || o.From == notification.Object)).ToArray();
			foreach (var observer in matching)
				observer.Notify(notification);
		}

		public void PostNotificationName(string aName, NSObject anObject, NSDictionary aUserInfo = null)
		{
			PostNotification(NSNotification.FromName(aName, anObject, aUserInfo));
		}
	}
}
