using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning;

/// <summary>
/// Tuning resource of the snippet type, the same id as its registry entry.
/// </summary>
public class SnippetTuningResource : TuningResourceBase {
    public SnippetTuningResource(IResourceKey key) : base(key) {
    }

    public SnippetTuningResource() : this(new ResourceKey(Type)) {
    }

    public static new uint Type = 0x7DF2169C;
}
