using System;

namespace SolneNia.Shared.Common
{
    /// <summary>
    /// What a cheat code works on, as its StudioCheatCode attribute declares it.
    /// </summary>
    [Flags]
    public enum CheatCodeFlags
    {
        None = 0,
        Package = 1,
        CAS = 2,
        Objects = 4,
        List = 8,
        Developer = 16,
        ModsFolder = 32
    }
}
