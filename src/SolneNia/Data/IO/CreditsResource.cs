/*
 * Credits resource whose loading and saving come entirely from XmlResource; this class only sets
 * its default type number.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;

namespace SolneNia.Data.IO;

/// <summary>
/// Represents game credits.
/// </summary>
public class CreditsResource : XmlResource
{
    public static uint Type = 0x669499DC;

    public CreditsResource() : this(new ResourceKey(Type))
    {
    }

    public CreditsResource(IResourceKey key) : base(key)
    {
    }
}
