// Stand-in for the Objective-C runtime of the .NET macOS bindings, which no registry here serves: Class, Selector.
// Only the members the Mac front end calls. A class is the .NET type; a selector is its name,
// which Foundation.Selectors finds among the methods' [Export] names.

namespace ObjCRuntime
{
	public partial class Class
	{
		public Class(Type type)
		{
			Type = type ?? throw new ArgumentNullException(nameof(type));
		}

		public Class(string name) : this(AppKit.NibLoader.FindClass(name) ?? throw new ArgumentException($"No class is registered as {name}.", nameof(name)))
		{
		}

		public Type Type { get; }

		public string Name => Type.Name;
	}

	public partial class Selector
	{
		public Selector(string name)
		{
			Name = name;
		}

		public string Name { get; }

		public override string ToString() => Name;

		public override bool Equals(object obj) => obj is Selector other && other.Name == Name;

		public override int GetHashCode() => Name?.GetHashCode() ?? 0;
	}
}
