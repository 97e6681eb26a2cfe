using System.Collections.Generic;

namespace Sims4ASM;

/// <summary>
/// A node of the state machine tree that holds other nodes; AsmExt.EnumerateChildren walks it.
/// </summary>
public interface IAsmChildren
{
    IEnumerable<AsmEntity> Children { get; }
}
