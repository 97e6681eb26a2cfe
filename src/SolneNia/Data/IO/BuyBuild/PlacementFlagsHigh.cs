/*
 * Presents a 32-bit unsigned flag word as separate boolean properties, one for each named member
 * of ObjectFlagsHighEnum, so that a WPF property grid can show each flag and toggle it. The
 * constructor casts the raw number into the enum, and every getter tests its member with HasFlag.
 * Every setter stores the result of FlagSet back into the same field, and Value casts that field
 * back to a number. As a result, reading Value after any mix of setter calls gives the combined
 * bits. The properties neither raise change notifications nor mark anything as changed. Callers
 * that need to save an edit must read Value themselves.
 */
using SolneNia.Data.IO.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// The Xceed ExpandableObject attribute makes the property grid show this object as a node that
    /// can be expanded. Its child rows are the boolean properties declared below.
    /// </summary>
    [ExpandableObject]
    public class PlacementFlagsHigh
    {
        /// <summary>
        /// This field is the only state in the class. Every property reads or rewrites it, so the
        /// flags never drift apart from Value.
        /// </summary>
        ObjectFlagsHighEnum _flag = default;

        /// <summary>
        /// An enum cast does not check its input against the named members. Bits with no matching
        /// member are therefore kept, and they come back through Value unchanged.
        /// </summary>
        public PlacementFlagsHigh(uint flags)
        {
            _flag = (ObjectFlagsHighEnum) flags;
        }

        /// <summary>
        /// Returns the current bits as a raw number. For example, new PlacementFlagsHigh(5).Value
        /// is 5 until a setter changes one of the bits.
        /// </summary>
        public uint Value => (uint) _flag;

        public bool U1
        {
            // HasFlag is true only when every bit of the member is also set in _flag. Each getter
            // below tests its own member in the same way.
            get => _flag.HasFlag(ObjectFlagsHighEnum.U1);
            // FlagSet sets or clears just this bit and returns the whole enum, which is stored
            // as it is.
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U1, value);
        }

        /// <summary>
        /// The named flags from here on repeat the U1 pattern exactly. To add a flag, declare its
        /// enum member and copy one of these properties, changing only the member name.
        /// </summary>
        public bool RequiresTransparentFloor
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.RequiresTransparentFloor);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.RequiresTransparentFloor, value);
        }

        public bool MayIntersectGround
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.MayIntersectGround);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.MayIntersectGround, value);
        }

        public bool RequiresHighWater
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.RequiresHighWater);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.RequiresHighWater, value);
        }

        public bool MayIntersectOceanFloor
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.MayIntersectOceanFloor);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.MayIntersectOceanFloor, value);
        }

        public bool AllowedInShallowOcean
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.AllowedInShallowOcean);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.AllowedInShallowOcean, value);
        }

        public bool AllowedInSwimmableOcean
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.AllowedInSwimmableOcean);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.AllowedInSwimmableOcean, value);
        }

        public bool ConformToSlope
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.ConformToSlope);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.ConformToSlope, value);
        }

        public bool NonPlaceableOnBlockTop
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.NonPlaceableOnBlockTop);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.NonPlaceableOnBlockTop, value);
        }

        public bool NonPlaceableOnStilts
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.NonPlaceableOnStilts);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.NonPlaceableOnStilts, value);
        }

        public bool VisualGroupSlottingOnly
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.VisualGroupSlottingOnly);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.VisualGroupSlottingOnly, value);
        }

        public bool AllowOnShallowPonds
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.AllowOnShallowPonds);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.AllowOnShallowPonds, value);
        }

        public bool AllowedInShallowPond
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.AllowedInShallowPond);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.AllowedInShallowPond, value);
        }

        public bool AllowedInDeepPond
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.AllowedInDeepPond);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.AllowedInDeepPond, value);
        }

        public bool NonDeleteableDependent
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.NonDeleteableDependent);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.NonDeleteableDependent, value);
        }

        /// <summary>
        /// U16 and the properties after it follow the same get/set pattern. Each one maps to the
        /// enum member with the same name.
        /// </summary>
        public bool U16
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U16);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U16, value);
        }

        public bool U17
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U17);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U17, value);
        }

        public bool U18
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U18);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U18, value);
        }

        public bool U19
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U19);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U19, value);
        }

        public bool U20
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U20);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U20, value);
        }

        public bool U21
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U21);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U21, value);
        }

        public bool U22
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U22);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U22, value);
        }

        public bool U23
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U23);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U23, value);
        }

        public bool U24
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U24);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U24, value);
        }

        public bool U25
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U25);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U25, value);
        }

        public bool U26
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U26);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U26, value);
        }

        public bool U27
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U27);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U27, value);
        }

        public bool U28
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U28);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U28, value);
        }

        public bool U29
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U29);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U29, value);
        }

        public bool U30
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U30);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U30, value);
        }

        public bool U31
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U31);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U31, value);
        }

        public bool U32
        {
            get => _flag.HasFlag(ObjectFlagsHighEnum.U32);
            set => _flag = _flag.FlagSet(ObjectFlagsHighEnum.U32, value);
        }

        /// <summary>
        /// Returns the class name, so the grid's collapsed cell and any string conversion show the
        /// label PlacementFlagsHigh rather than the flag bits. The bits themselves are reached
        /// through the properties or through Value.
        /// </summary>
        public override string ToString()
        {
            return GetType().Name;
        }
    }
}
