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

	/// <summary>The main thread's queue of work (what a run loop would run).</summary>
	public static class MainThread
	{
		static readonly Queue<Action> queue = new Queue<Action>();
		static readonly object gate = new object();

		public static void Post(Action action)
		{
			lock (gate)
				queue.Enqueue(action);
		}

		public static void Invoke(Action action)
		{
			action();
		}

		/// <summary>Runs queued work, and what it queues, until none is left or <paramref name="stop"/> says so.</summary>
		public static void RunPending(Func<bool> stop = null)
		{
			while (stop == null || !stop())
			{
				Action next;
				lock (gate)
				{
					if (queue.Count == 0)
						return;
					next = queue.Dequeue();
				}
				next();
			}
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
