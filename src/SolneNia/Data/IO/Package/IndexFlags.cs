/*
 * Combinable bit flags for package index options, one bit per flag.
 */
using System;

namespace SolneNia.Data.IO.Package;

[Flags]
public enum IndexFlags : uint
{
    None = 0,
    ConstantType = 0b0001,
    ConstantGroup = 0b0010,
    ConstantInstanceEx = 0b0100
}
