/*
 * Exposes a 32-bit mesh flag word as separate boolean properties for a property grid. The uint in
 * Value is the only storage; the private Flags property reinterprets it as MeshFlags, and each
 * boolean getter tests one bit of it. A boolean setter builds the new mask with FlagSet and
 * assigns it to Flags, which stores it through Value. Both Flags and Value raise change
 * notifications for every flag property, so bound views refresh even when a whole new word
 * replaces several bits at once.
 */
namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    using SolneNia.Data.IO.Util;
    using SolneNia.ViewModels;
    using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

    [ExpandableObject]
    public class MeshFlagStructure : ViewModelBase
    {
        /// <summary>
        /// The whole flag word; every property in the class reads or writes it through Value.
        /// </summary>
        private uint flags;

        /// <summary>
        /// Goes through the Value setter, so a nonzero argument marks the new object changed, while
        /// the default 0 returns early and leaves IsChanged alone.
        /// </summary>
        public MeshFlagStructure(uint v = default)
        {
            Value = v;
        }

        public bool BasinInterior
        {
            // Masking with one MeshFlags member and comparing with the zero default tests that
            // single bit; other bits in the word do not affect the result.
            get => (Flags & MeshFlags.BasinInterior) != default;
            set
            {
                // Skipping an unchanged value avoids a full round of notifications; setting true
                // on a bit that is already set does nothing.
                if (BasinInterior == value) return;
                // Assigning Flags rather than the field routes the change through Value, which
                // announces every flag property before this setter raises its own notification.
                Flags = Flags.FlagSet(MeshFlags.BasinInterior, value);
                IsChanged = true;
                OnPropertyChanged(nameof(BasinInterior));
            }
        }

        public bool ExtraBoundingBox
        {
            get => (Flags & MeshFlags.ExtraBoundingBox) != default;
            set
            {
                if (ExtraBoundingBox == value) return;
                Flags = Flags.FlagSet(MeshFlags.ExtraBoundingBox, value);
                IsChanged = true;
                OnPropertyChanged(nameof(ExtraBoundingBox));
            }
        }

        public bool DropShadow
        {
            get => (Flags & MeshFlags.DropShadow) != default;
            set
            {
                if (DropShadow == value) return;
                Flags = Flags.FlagSet(MeshFlags.DropShadow, value);
                IsChanged = true;
                OnPropertyChanged(nameof(DropShadow));
            }
        }

        public bool F80
        {
            get => (Flags & MeshFlags.F80) != default;
            set
            {
                if (F80 == value) return;
                Flags = Flags.FlagSet(MeshFlags.F80, value);
                IsChanged = true;
                OnPropertyChanged(nameof(F80));
            }
        }

        public bool F100
        {
            get => (Flags & MeshFlags.F100) != default;
            set
            {
                if (F100 == value) return;
                Flags = Flags.FlagSet(MeshFlags.F100, value);
                IsChanged = true;
                OnPropertyChanged(nameof(F100));
            }
        }

        public bool F200
        {
            // Comparing with 0 means the same as comparing with default in the other getters,
            // since both are the zero MeshFlags value.
            get => (Flags & MeshFlags.F200) != 0;
            set
            {
                if (F200 == value) return;
                Flags = Flags.FlagSet(MeshFlags.F200, value);
                IsChanged = true;
                OnPropertyChanged(nameof(F200));
            }
        }

        public bool F400
        {
            get => (Flags & MeshFlags.F400) != default;
            set
            {
                if (F400 == value) return;
                Flags = Flags.FlagSet(MeshFlags.F400, value);
                IsChanged = true;
                OnPropertyChanged(nameof(F400));
            }
        }

        public bool F800
        {
            get => (Flags & MeshFlags.F800) != default;
            set
            {
                if (F800 == value) return;
                Flags = Flags.FlagSet(MeshFlags.F800, value);
                IsChanged = true;
                OnPropertyChanged(nameof(F800));
            }
        }

        public bool F1000
        {
            get => (Flags & MeshFlags.F1000) != default;
            set
            {
                if (F1000 == value) return;
                Flags = Flags.FlagSet(MeshFlags.F1000, value);
                IsChanged = true;
                OnPropertyChanged(nameof(F1000));
            }
        }

        public bool F2000
        {
            get => (Flags & MeshFlags.F2000) != default;
            set
            {
                if (F2000 == value) return;
                Flags = Flags.FlagSet(MeshFlags.F2000, value);
                IsChanged = true;
                OnPropertyChanged(nameof(F2000));
            }
        }

        public bool F8000
        {
            get => (Flags & MeshFlags.F8000) != default;
            set
            {
                if (F8000 == value) return;
                Flags = Flags.FlagSet(MeshFlags.F8000, value);
                IsChanged = true;
                OnPropertyChanged(nameof(F8000));
            }
        }

        public bool F10000
        {
            get => (Flags & MeshFlags.F10000) != default;
            set
            {
                if (F10000 == value) return;
                Flags = Flags.FlagSet(MeshFlags.F10000, value);
                IsChanged = true;
                OnPropertyChanged(nameof(F10000));
            }
        }

        public bool F20000
        {
            get => (Flags & MeshFlags.F20000) != default;
            set
            {
                if (F20000 == value) return;
                Flags = Flags.FlagSet(MeshFlags.F20000, value);
                IsChanged = true;
                OnPropertyChanged(nameof(F20000));
            }
        }

        public bool F40000
        {
            get => (Flags & MeshFlags.F40000) != default;
            set
            {
                if (F40000 == value) return;
                Flags = Flags.FlagSet(MeshFlags.F40000, value);
                IsChanged = true;
                OnPropertyChanged(nameof(F40000));
            }
        }

        public bool F80000
        {
            get => (Flags & MeshFlags.F80000) != default;
            set
            {
                if (F80000 == value) return;
                Flags = Flags.FlagSet(MeshFlags.F80000, value);
                IsChanged = true;
                OnPropertyChanged(nameof(F80000));
            }
        }

        public bool Foundation
        {
            get => (Flags & MeshFlags.Foundation) != default;
            set
            {
                if (Foundation == value) return;
                Flags = Flags.FlagSet(MeshFlags.Foundation, value);
                IsChanged = true;
                OnPropertyChanged(nameof(Foundation));
            }
        }

        public bool HDExteriorLit
        {
            get => (Flags & MeshFlags.HDExteriorLit) != default;
            set
            {
                if (HDExteriorLit == value) return;
                Flags = Flags.FlagSet(MeshFlags.HDExteriorLit, value);
                IsChanged = true;
                OnPropertyChanged(nameof(HDExteriorLit));
            }
        }

        public bool Pickable
        {
            get => (Flags & MeshFlags.Pickable) != default;
            set
            {
                if (Pickable == value) return;
                Flags = Flags.FlagSet(MeshFlags.Pickable, value);
                IsChanged = true;
                OnPropertyChanged(nameof(Pickable));
            }
        }

        public bool PortalSide
        {
            get => (Flags & MeshFlags.PortalSide) != default;
            set
            {
                if (PortalSide == value) return;
                Flags = Flags.FlagSet(MeshFlags.PortalSide, value);
                IsChanged = true;
                OnPropertyChanged(nameof(PortalSide));
            }
        }

        public bool ShadowCaster
        {
            get => (Flags & MeshFlags.ShadowCaster) != default;
            set
            {
                if (ShadowCaster == value) return;
                Flags = Flags.FlagSet(MeshFlags.ShadowCaster, value);
                IsChanged = true;
                OnPropertyChanged(nameof(ShadowCaster));
            }
        }

        /// <summary>
        /// Typed view of Value with no state of its own, so reading it always reflects the latest
        /// word.
        /// </summary>
        private MeshFlags Flags
        {
            get => (MeshFlags)Value;
            set
            {
                if (Flags == value) return;
                // Storing through Value means Value's notifications fire first; the list below
                // then repeats them and ends with Flags.
                Value = (uint)value;
                IsChanged = true;
                // Every flag property is named here, so a flag property added to the class must
                // also be added to this list and to Value's list, or views bound to it will not
                // refresh on whole-word changes.
                OnPropertyChanged(nameof(BasinInterior));
                OnPropertyChanged(nameof(ExtraBoundingBox));
                OnPropertyChanged(nameof(DropShadow));
                OnPropertyChanged(nameof(F80));
                OnPropertyChanged(nameof(F100));
                OnPropertyChanged(nameof(F200));
                OnPropertyChanged(nameof(F400));
                OnPropertyChanged(nameof(F800));
                OnPropertyChanged(nameof(F1000));
                OnPropertyChanged(nameof(F2000));
                OnPropertyChanged(nameof(F8000));
                OnPropertyChanged(nameof(F10000));
                OnPropertyChanged(nameof(F20000));
                OnPropertyChanged(nameof(F40000));
                OnPropertyChanged(nameof(F80000));
                OnPropertyChanged(nameof(Foundation));
                OnPropertyChanged(nameof(HDExteriorLit));
                OnPropertyChanged(nameof(Pickable));
                OnPropertyChanged(nameof(PortalSide));
                OnPropertyChanged(nameof(ShadowCaster));
                OnPropertyChanged(nameof(F100000));
                OnPropertyChanged(nameof(F200000));
                OnPropertyChanged(nameof(F400000));
                OnPropertyChanged(nameof(F800000));
                OnPropertyChanged(nameof(Flags));
            }
        }

        /// <summary>
        /// Public whole-word access and the single place where the stored word changes; assigning
        /// it replaces every bit at once.
        /// </summary>
        public uint Value
        {
            get => this.flags;
            set
            {
                // An unchanged word returns before IsChanged or any notification is touched, which
                // is the path the constructor's default 0 takes.
                if (this.flags == value) return;
                this.flags = value;
                IsChanged = true;
                // Flags is announced first, then each flag property, and finally Value itself.
                OnPropertyChanged(nameof(Flags));
                OnPropertyChanged(nameof(BasinInterior));
                OnPropertyChanged(nameof(ExtraBoundingBox));
                OnPropertyChanged(nameof(DropShadow));
                OnPropertyChanged(nameof(F80));
                OnPropertyChanged(nameof(F100));
                OnPropertyChanged(nameof(F200));
                OnPropertyChanged(nameof(F400));
                OnPropertyChanged(nameof(F800));
                OnPropertyChanged(nameof(F1000));
                OnPropertyChanged(nameof(F2000));
                OnPropertyChanged(nameof(F8000));
                OnPropertyChanged(nameof(F10000));
                OnPropertyChanged(nameof(F20000));
                OnPropertyChanged(nameof(F40000));
                OnPropertyChanged(nameof(F80000));
                OnPropertyChanged(nameof(Foundation));
                OnPropertyChanged(nameof(HDExteriorLit));
                OnPropertyChanged(nameof(Pickable));
                OnPropertyChanged(nameof(PortalSide));
                OnPropertyChanged(nameof(ShadowCaster));
                OnPropertyChanged(nameof(F100000));
                OnPropertyChanged(nameof(F200000));
                OnPropertyChanged(nameof(F400000));
                OnPropertyChanged(nameof(F800000));
                OnPropertyChanged(nameof(Value));
            }
        }

        /// <summary>
        /// Declared after Value but handled like the flags above it, and named in both the Flags
        /// and Value notification lists.
        /// </summary>
        public bool F100000
        {
            get => (Flags & MeshFlags.F100000) != default;
            set
            {
                if (F100000 == value) return;
                Flags = Flags.FlagSet(MeshFlags.F100000, value);
                IsChanged = true;
                OnPropertyChanged(nameof(F100000));
            }
        }

        public bool F200000
        {
            get => (Flags & MeshFlags.F200000) != default;
            set
            {
                if (F200000 == value) return;
                Flags = Flags.FlagSet(MeshFlags.F200000, value);
                IsChanged = true;
                OnPropertyChanged(nameof(F200000));
            }
        }

        public bool F400000
        {
            get => (Flags & MeshFlags.F400000) != default;
            set
            {
                if (F400000 == value) return;
                Flags = Flags.FlagSet(MeshFlags.F400000, value);
                IsChanged = true;
                OnPropertyChanged(nameof(F400000));
            }
        }

        public bool F800000
        {
            // As with the other flags, a set that changes the bit reaches this setter's own
            // notification only after Value and Flags have announced every flag.
            get => (Flags & MeshFlags.F800000) != default;
            set
            {
                if (F800000 == value) return;
                Flags = Flags.FlagSet(MeshFlags.F800000, value);
                IsChanged = true;
                OnPropertyChanged(nameof(F800000));
            }
        }
    }
}
