// Stand-in for Apple's Foundation, which no registry here serves: NSObject, NSObjectFlag and the
// binding attributes (Register, Export, Outlet, Action). Only the members the Mac front end calls.
// There is no Objective-C runtime: a handle is a number of our own, a selector is found through the
// [Export] attribute of a method, and the main thread's queued work runs when NSApplication.Main
// (or whoever holds the main thread) drains it.
using System.Reflection;

namespace Foundation
{
	public class NSObject : IDisposable
	{
		static long lastHandle;

		public NSObject()
		{
			Handle = new IntPtr(Interlocked.Increment(ref lastHandle));
		}

		public NSObject(IntPtr handle)
		{
			Handle = handle != IntPtr.Zero ? handle : new IntPtr(Interlocked.Increment(ref lastHandle));
		}

		protected NSObject(NSObjectFlag t) : this()
		{
		}

		public NSObject(NSCoder coder) : this()
		{
		}

		public IntPtr Handle { get; private set; }

		public virtual void AwakeFromNib()
		{
		}

		/// <summary>Runs the action on the main thread: at once here (there is one UI thread of work).</summary>
		public void InvokeOnMainThread(Action action)
		{
			MainThread.Invoke(action);
		}

		/// <summary>Queues the action for the main thread; NSApplication.Main runs the queue.</summary>
		public void BeginInvokeOnMainThread(Action action)
		{
			MainThread.Post(action);
		}

		/// <summary>Wraps a .NET value: NSString for text, NSNumber for numbers and bools.</summary>
		public static NSObject FromObject(object obj)
		{
			switch (obj)
			{
				case null:
					return null;
				case NSObject o:
					return o;
				case string text:
					return new NSString(text);
				case bool b:
					return new NSNumber(b);
				case float f:
					return new NSNumber(f);
				case double d:
					return new NSNumber(d);
				case IConvertible c when obj.GetType().IsPrimitive:
					return new NSNumber(c.ToInt64(System.Globalization.CultureInfo.InvariantCulture));
				default:
					throw new ArgumentException($"No NSObject wraps a {obj.GetType()}.", nameof(obj));
			}
		}

		Dictionary<string, NSObject> keyedValues;

		/// <summary>Key-value coding: the value stored under the key (this stand-in keeps it per object).</summary>
		public virtual NSObject ValueForKey(NSString key)
		{
			lock (this)
				return keyedValues != null && keyedValues.TryGetValue((string)key, out var value) ? value : null;
		}

		public virtual void SetValueForKey(NSObject value, NSString key)
		{
			lock (this)
				(keyedValues ??= new Dictionary<string, NSObject>())[(string)key] = value;
		}

		public virtual string Description => ToString();

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}

	public class NSObjectFlag
	{
		public static readonly NSObjectFlag Empty = new NSObjectFlag();
	}

	/// <summary>The main thread's queue of work (what a run loop would run). The thread that runs the
	/// queue (NSApplication.Main) is the main thread; work handed to the background
	/// (DispatchQueue.DefaultGlobalQueue) keeps the loop waiting until it is done.</summary>
	public static class MainThread
	{
		static readonly Queue<Action> queue = new Queue<Action>();
		static readonly object gate = new object();
		static Thread loopThread;
		static int background;

		public static void Post(Action action)
		{
			lock (gate)
			{
				queue.Enqueue(action);
				Monitor.PulseAll(gate);
			}
		}

		/// <summary>Runs the action on the main thread and waits for it: at once when called on the main
		/// thread or while no loop runs, else on the loop's next pass.</summary>
		public static void Invoke(Action action)
		{
			var loop = loopThread;
			if (loop == null || loop == Thread.CurrentThread)
			{
				action();
				return;
			}
			Exception error = null;
			using (var done = new ManualResetEventSlim())
			{
				Post(() =>
				{
					try { action(); }
					catch (Exception e) { error = e; }
					finally { done.Set(); }
				});
				done.Wait();
			}
			if (error != null)
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
		}

		internal static void BeginBackground()
		{
			lock (gate)
				background++;
		}

		internal static void EndBackground()
		{
			lock (gate)
			{
				background--;
				Monitor.PulseAll(gate);
			}
		}

		/// <summary>Runs queued work, and what it queues, until none is left (and no background work can
		/// queue more) or <paramref name="stop"/> says so.</summary>
		public static void RunPending(Func<bool> stop = null)
		{
			var outer = loopThread;
			loopThread = Thread.CurrentThread;
			try
			{
				while (stop == null || !stop())
				{
					Action next;
					lock (gate)
					{
						while (queue.Count == 0 && background > 0)
							Monitor.Wait(gate);
						if (queue.Count == 0)
							return;
						next = queue.Dequeue();
					}
					next();
				}
			}
			finally
			{
				loopThread = outer;
			}
		}

		/// <summary>The main thread's synchronization context: what is posted to it runs on the main thread's
		/// queue, so an await on the main thread resumes there.</summary>
		internal static readonly SynchronizationContext Context = new MainThreadContext();

		sealed class MainThreadContext : SynchronizationContext
		{
			public override void Post(SendOrPostCallback d, object state) => MainThread.Post(() => d(state));

			public override void Send(SendOrPostCallback d, object state) => MainThread.Invoke(() => d(state));

			public override SynchronizationContext CreateCopy() => this;
		}

		/// <summary>Drops the queued work (a new NSApplication.Main starts with an empty queue).</summary>
		internal static void Clear()
		{
			lock (gate)
				queue.Clear();
		}
	}

	/// <summary>Finds and calls the method that a class exports under an Objective-C selector.</summary>
	public static class Selectors
	{
		public static MethodInfo Find(object target, string selector)
		{
			if (target == null)
				return null;
			for (var type = target.GetType(); type != null; type = type.BaseType)
			{
				foreach (var method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (Exports(method, selector))
						return method;
				}
			}
			// A protocol method implemented for an interface carries the interface method's export.
			foreach (var face in target.GetType().GetInterfaces())
			{
				var map = target.GetType().GetInterfaceMap(face);
				for (int i = 0; i < map.InterfaceMethods.Length; i++)
				{
					if (Exports(map.InterfaceMethods[i], selector))
						return map.TargetMethods[i];
				}
			}
			return null;
		}

		static bool Exports(MethodInfo method, string selector)
		{
			for (var m = method; ; m = m.GetBaseDefinition())
			{
				if (m.GetCustomAttribute<ExportAttribute>(false)?.Selector == selector)
					return true;
				if (m.GetBaseDefinition() == m)
					return false;
			}
		}

		public static bool Responds(object target, string selector) => Find(target, selector) != null;

		/// <summary>Calls the exported method, or returns <paramref name="fallback"/> when the target has none.</summary>
		public static object Invoke(object target, string selector, object fallback, params object[] args)
		{
			var method = Find(target, selector);
			return method == null ? fallback : method.Invoke(target, args);
		}
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute()
		{
		}

		public RegisterAttribute(string name)
		{
			Name = name;
		}

		public RegisterAttribute(string name, bool isWrapper)
		{
			Name = name;
			IsWrapper = isWrapper;
		}

		public string Name { get; set; }

		public bool IsWrapper { get; set; }
	}

	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor)]
	public class ExportAttribute : Attribute
	{
		public ExportAttribute()
		{
		}

		public ExportAttribute(string selector)
		{
			Selector = selector;
		}

		public string Selector { get; set; }
	}

	[AttributeUsage(AttributeTargets.Property)]
	public sealed class OutletAttribute : ExportAttribute
	{
		public OutletAttribute()
		{
		}

		public OutletAttribute(string name) : base(name)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class ActionAttribute : ExportAttribute
	{
		public ActionAttribute()
		{
		}

		public ActionAttribute(string selector) : base(selector)
		{
		}
	}
}
