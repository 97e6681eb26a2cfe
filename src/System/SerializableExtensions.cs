/*
 * Copies an object by writing it to memory and reading it back into a fresh instance of its
 * runtime type, then copies the resource key if both are packed resources.
 */
namespace System
{
    using Gibbed.Draneto.TextureFormats.DDS;
    using SolneNia.Data.IO.Core;
    using Serilog;
    using System.IO;
    using System.IO.Compression;

    public static class SerializableExtensions
    {
        public static T Clone<T>(this T item) where T : class, ISerializable
        {
            // The runtime type needs a public parameterless constructor.
            var copy = (T)Activator.CreateInstance(item.GetType());

            using (var ms = new MemoryStream())
            {
                item.Write(ms);
                ms.Position = 0;
                copy.Read(ms);
            }

            // The key is set afterwards so the copy carries the source's key.
            if (item is IPackedResource source && copy is IPackedResource target)
            {
                target.Key.Set(source.Key);
            }
            return copy;
        }
    }
}
