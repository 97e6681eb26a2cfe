/*
 * Holds a 32-bit surface-kind bitmask and exposes each of its eight named bits as a separate
 * boolean property, marked ExpandableObject so a property grid can show them as sub-properties.
 * Every getter tests its bit with HasFlag, and every setter replaces the shared field with the
 * result of FlagSet. Value reads or replaces the whole mask at once.
 */
using SolneNia.Data.IO.Util;
using System;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild {
    [ExpandableObject]
    public class SurfaceTypeFlags {
        [Flags]
        private enum Flag : int {
            Terrain = 1 << 0,
            Floor = 1 << 1,
            Pool = 1 << 2,
            Pond = 1 << 3,
            FencePost = 1 << 4,
            AnySurface = 1 << 5,
            Air = 1 << 6,
            Roof = 1 << 7
        }

        /// <summary>
        /// The only state: the boolean properties and Value all read and write this one field.
        /// </summary>
        Flag _value;

        /// <summary>
        /// The default of 0 leaves every flag false.
        /// </summary>
        public SurfaceTypeFlags(uint value = 0) {
            Value = value;
        }

        public bool Terrain {
            get => _value.HasFlag(Flag.Terrain);
            set => _value = _value.FlagSet(Flag.Terrain, value);
        }

        public bool Floor {
            get => _value.HasFlag(Flag.Floor);
            set => _value = _value.FlagSet(Flag.Floor, value);
        }

        public bool Pool {
            get => _value.HasFlag(Flag.Pool);
            set => _value = _value.FlagSet(Flag.Pool, value);
        }

        public bool Pond {
            get => _value.HasFlag(Flag.Pond);
            set => _value = _value.FlagSet(Flag.Pond, value);
        }

        public bool FencePost {
            get => _value.HasFlag(Flag.FencePost);
            set => _value = _value.FlagSet(Flag.FencePost, value);
        }

        public bool AnySurface {
            get => _value.HasFlag(Flag.AnySurface);
            set => _value = _value.FlagSet(Flag.AnySurface, value);
        }

        public bool Air {
            get => _value.HasFlag(Flag.Air);
            set => _value = _value.FlagSet(Flag.Air, value);
        }

        public bool Roof {
            get => _value.HasFlag(Flag.Roof);
            set => _value = _value.FlagSet(Flag.Roof, value);
        }

        public uint Value {
            // Casting between uint and the int-backed enum reinterprets the bits, so Value = 0x82
            // sets Floor (0x02) and Roof (0x80) and clears the rest of the named flags.
            get => (uint)_value;
            set => _value = (Flag)value;
        }
    }
}
