namespace SolneNia.Data.IO.Core;

/// <summary>
/// Represents common link accelerator type value. See remarks for details.
/// </summary>
/// <remarks>
/// Link accelerator is the value to set in the upper 4 bits of the ElementLink.Index field.<br/>
/// There's no documentation about extended/file/shared link, but they would probably be treated as 
/// Private, External and Delayed respectively.
/// </remarks>
public enum LinkAccessLevel
{
    /// <summary>
    /// Link to a sub-resource, or to a resource of the same type within the same file.
    /// </summary>
    Public = 0,

    /// <summary>
    /// Generates a warning for a link to a sub-resource.
    /// </summary>
    Private = 0x10000000,

    /// <summary>
    /// Generates a warning for an external link.
    /// </summary>
    External = 0x20000000,

    /// <summary>
    /// Generates a warning for external links that are attempted to reference instances loaded since
    /// the last resource clean.
    /// </summary>
    Delayed = 0x30000000,
}
