/*
 * Three blur directions, marked serializable for standard .NET serialization.
 */
using System;

namespace Jalvazo.PhotoX.Lib
{
    [Serializable]
    public enum BlurType
    {
        Both = 0,
        HorizontalOnly = 1,
        VerticalOnly = 2,
    }
}
