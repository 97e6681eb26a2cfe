/*
 * Exception types for package and resource failures. ResourceException stores the resource key and
 * the owning package, and CorruptResourceException and UnreadableResourceException build their
 * Message from the key and the package's Filename. They pass an empty string as the base message
 * and override Message instead. PackageLoadException keeps only a file name, taken from a package
 * or given directly, and PatchException reuses it. DuplicateResourceException carries no data.
 */
namespace SolneNia.Data.IO.Package;

using SolneNia.Data.IO.Core;
using System;

public class CorruptResourceException : ResourceException
{
	public CorruptResourceException(IResourceKey key, IDBPFPackage package, Exception innerException = null) :
		base(key, package, innerException) { }

	/// <summary>
	/// Message is built on every read, so the package must be non-null at that point; the key is
	/// formatted through its own ToString.
	/// </summary>
	public override string Message => $"Resource: {key} in package:{package.Filename} contains invalid data.";
}

public class DuplicateResourceException : Exception
{
	public DuplicateResourceException() { }
}

public class PackageLoadException : Exception
{
	/// <summary>
	/// The package is reduced to its Filename before delegating, so the package argument must not
	/// be null.
	/// </summary>
	public PackageLoadException(IDBPFPackage package, Exception innerException = null) :
		this(package.Filename, innerException) { }

	public PackageLoadException(string package, Exception innerException = null) :
		base("", innerException) => filename = package;

	public override string Message => string.Format("Failed to load {0}", filename);

	/// <summary>
	/// Public mutable field read by Message; it is the only data kept apart from the inner
	/// exception.
	/// </summary>
	public string filename;
}

public class PatchException : PackageLoadException
{
	public PatchException(DBPFPackage package, Exception innerException = null) : base(package, innerException) { }
	public PatchException(string package, Exception innerException = null) : base(package, innerException) { }
}

public class ResourceException : Exception
{
	public ResourceException(IResourceKey key, IDBPFPackage package, Exception innerException = null) : base("", innerException)
	{
		this.key = key;
		this.package = package;
	}

	protected IResourceKey key;
	protected IDBPFPackage package;
}

public class UnreadableResourceException : ResourceException
{
	public UnreadableResourceException(IResourceKey key, IDBPFPackage package, Exception innerException = null) :
		base(key, package, innerException) { }

	public override string Message => $"Resource: {key} in package:{package.Filename} could not be read.";
}
