/*
 * Exposes a 32-bit mask as named booleans for a property-grid editor, with each property testing
 * or changing one bit of the private Flag enum. Value reads or replaces the whole mask, which is
 * how raw data is loaded or saved. Bits with no named property, such as 0x1 or anything above
 * 0x1000, can only be reached through Value.
 */
using System;
using SolneNia.Data.IO.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// Tells the Xceed property grid to show this object as an expandable node listing its boolean
    /// properties.
    /// </summary>
    [ExpandableObject]
    public class IntersectionFlags
    {
        private Flag _value;

        /// <summary>
        /// The default of zero leaves every named flag false.
        /// </summary>
        public IntersectionFlags(uint value = 0)
        {
            Value = value;
        }

        public bool Walls
        {
            get => _value.HasFlag(Flag.Walls);
            // FlagSet returns a new enum value rather than changing one in place, so the result
            // has to be stored back into _value.
            set => _value = _value.FlagSet(Flag.Walls, value);
        }

        public bool Objects
        {
            get => _value.HasFlag(Flag.Objects);
            set => _value = _value.FlagSet(Flag.Objects, value);
        }

        public bool Sims
        {
            get => _value.HasFlag(Flag.Sims);
            set => _value = _value.FlagSet(Flag.Sims, value);
        }

        public bool Roofs
        {
            get => _value.HasFlag(Flag.Roofs);
            set => _value = _value.FlagSet(Flag.Roofs, value);
        }

        public bool Fences
        {
            get => _value.HasFlag(Flag.Fences);
            set => _value = _value.FlagSet(Flag.Fences, value);
        }

        public bool ModularStairs
        {
            get => _value.HasFlag(Flag.ModularStairs);
            set => _value = _value.FlagSet(Flag.ModularStairs, value);
        }

        public bool ObjectsOfSameType
        {
            get => _value.HasFlag(Flag.ObjectsOfSameType);
            set => _value = _value.FlagSet(Flag.ObjectsOfSameType, value);
        }

        public bool Columns
        {
            get => _value.HasFlag(Flag.Columns);
            set => _value = _value.FlagSet(Flag.Columns, value);
        }

        public bool ReservedSpace
        {
            get => _value.HasFlag(Flag.ReservedSpace);
            set => _value = _value.FlagSet(Flag.ReservedSpace, value);
        }

        public bool Foundations
        {
            get => _value.HasFlag(Flag.Foundations);
            set => _value = _value.FlagSet(Flag.Foundations, value);
        }

        public bool FenestrationNode
        {
            get => _value.HasFlag(Flag.FenestrationNode);
            set => _value = _value.FlagSet(Flag.FenestrationNode, value);
        }

        public bool Trim
        {
            get => _value.HasFlag(Flag.Trim);
            set => _value = _value.FlagSet(Flag.Trim, value);
        }

        /// <summary>
        /// Casts straight between uint and Flag with no masking; for example 0x12 makes Walls (0x2)
        /// and Roofs (0x10) true.
        /// </summary>
        public uint Value
        {
            get => (uint) _value;
            set => _value = (Flag) value;
        }

        /// <summary>
        /// Each member is a single bit, so HasFlag on one of them tests exactly that bit.
        /// </summary>
        [Flags]
        private enum Flag
        {
            None = 0x0,
            Walls = 0x2,
            Objects = 0x4,
            Sims = 0x8,
            Roofs = 0x10,
            Fences = 0x20,
            ModularStairs = 0x40,
            ObjectsOfSameType = 0x80,
            Columns = 0x100,
            ReservedSpace = 0x200,
            Foundations = 0x400,
            FenestrationNode = 0x800,
            Trim = 0x1000
        }
    }
}
