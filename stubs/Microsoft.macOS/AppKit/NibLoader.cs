// Stand-in for what Apple's nib and storyboard loading does at run time, which no registry here
// serves: finding the class registered under a name, making it, and filling a loaded object's
// [Outlet] properties. Each outlet that a storyboard does not connect gets a new view (or object)
// of its declared type, added to the owner's view (a table or collection view in a scroll view),
// and then AwakeFromNib.
using System.Collections.Concurrent;
using System.Reflection;
using Foundation;

namespace AppKit
{
	public static class NibLoader
	{
		static readonly ConcurrentDictionary<string, Type> classes = new ConcurrentDictionary<string, Type>();
		static readonly ConcurrentDictionary<string, string> prototypes = new ConcurrentDictionary<string, string>();

		/// <summary>The class registered under <paramref name="name"/> ([Register(name)]), else the class of that name.</summary>
		public static Type FindClass(string name)
		{
			if (string.IsNullOrEmpty(name))
				return null;
			return classes.GetOrAdd(name, n =>
			{
				Type byName = null;
				foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
				{
					Type[] types;
					try { types = assembly.GetTypes(); }
					catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
					foreach (var type in types)
					{
						if (type.GetCustomAttributes<RegisterAttribute>(false).Any(r => r.Name == n))
							return type;
						if (byName == null && type.Name == n && typeof(NSObject).IsAssignableFrom(type))
							byName = type;
					}
				}
				return byName;
			});
		}

		/// <summary>A view or cell prototype that a storyboard lists under an identifier.</summary>
		public static void RegisterPrototype(string identifier, string className)
		{
			if (!string.IsNullOrEmpty(identifier) && !string.IsNullOrEmpty(className))
				prototypes[identifier] = className;
		}

		static bool storyboardsRead;

		/// <summary>The class of the prototype registered under <paramref name="identifier"/>, else the class of that name
		/// (the bundle's storyboards are read first, so that their prototypes are registered).</summary>
		public static Type FindPrototype(string identifier)
		{
			if (!storyboardsRead)
			{
				storyboardsRead = true;
				NSStoryboard.LoadAll();
			}
			return prototypes.TryGetValue(identifier ?? "", out var name) ? FindClass(name) : FindClass(identifier);
		}

		/// <summary>Makes an object as a storyboard does, through its (IntPtr) constructor where it has one.</summary>
		public static object Create(Type type)
		{
			var handle = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr) }, null);
			if (handle != null)
				return handle.Invoke(new object[] { IntPtr.Zero });
			return Activator.CreateInstance(type, true);
		}

		/// <summary>Sets each empty [Outlet] of <paramref name="owner"/> to a new object of its type, adds the
		/// views to <paramref name="container"/>, fills their own outlets, then calls their AwakeFromNib.</summary>
		public static void FillOutlets(object owner, NSView container)
		{
			var made = new List<NSObject>();
			Fill(owner, container, made, 0);
			foreach (var item in made)
				item.AwakeFromNib();
		}

		static void Fill(object owner, NSView container, List<NSObject> made, int depth)
		{
			if (depth > 8)
				return;
			for (var type = owner.GetType(); type != null && type != typeof(NSObject); type = type.BaseType)
			{
				foreach (var property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (property.GetCustomAttribute<OutletAttribute>() == null || !property.CanWrite || property.GetIndexParameters().Length > 0)
						continue;
					var outletType = property.PropertyType;
					if (outletType.IsAbstract || outletType.IsInterface || !typeof(NSObject).IsAssignableFrom(outletType)
						|| typeof(NSViewController).IsAssignableFrom(outletType) || typeof(NSWindow).IsAssignableFrom(outletType))
						continue;
					if (property.CanRead && property.GetValue(owner) != null)
						continue;
					var value = (NSObject)Create(outletType);
					property.SetValue(owner, value);
					made.Add(value);
					if (value is NSView view)
					{
						// As Interface Builder places them, a table (or outline) view and a collection view sit in a
						// scroll view's clip view.
						if (view is NSTableView || view is NSCollectionView)
						{
							var clip = new NSClipView();
							clip.AddSubview(view);
							var scroll = new NSScrollView();
							scroll.AddSubview(clip);
							container?.AddSubview(scroll);
						}
						else
							container?.AddSubview(view);
						Fill(view, view, made, depth + 1);
					}
				}
			}
		}
	}
}
