/*
 * Placeholder resource that has a key but no content: Read consumes nothing and Write emits
 * nothing.
 */
namespace SolneNia.Data.IO.Package;

using Core;
using System.IO;

public class DeletedResource : PackedResource
{
	public DeletedResource() : this(new ResourceKey()) { }

	public DeletedResource(IResourceKey key) : base(key) { }

	public override void Read(Stream stream) { }

	public override void Write(Stream stream) { }
}
