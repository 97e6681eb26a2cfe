/*
 * Wraps one byte of CAS part flags so that each of its eight bits can be edited as a separate
 * boolean property. The byte is held in _flag as a private Flag enum. Value reads and writes the
 * raw byte whole. Each boolean getter tests one bit with HasFlag, and each setter rewrites _flag
 * through FlagSet. Setters mark IsChanged and raise a change notification only for the property
 * that was set.
 */
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.CAS
{
    /// <summary>
    /// ExpandableObject lets the Xceed property grid show the boolean properties as nested rows
    /// under the property that holds this object.
    /// </summary>
    [ExpandableObject]
    public class CASPartFlags : ViewModelBase
    {
        /// <summary>
        /// Each member is one bit, and together they cover all eight bits of a byte, so every byte
        /// value round-trips through the enum. For example, 0x0C reads as ShowInUI and
        /// AllowForRandom set, with all others clear.
        /// </summary>
        private enum Flag : int
        {
            RestrictOppositeGender = 0x80,
            AllowForLiveRandom = 0x40,
            ShowInCasDemo = 0x20,
            ShowInSimInfoPanel = 0x10,
            ShowInUI = 0x8,
            AllowForRandom = 0x4,
            DefaultThumbnailPart = 0x2,
            DefaultForBodyType = 0x1
        }

        private Flag _flag = 0;

        /// <summary>
        /// The constructor stores the byte without marking IsChanged or raising notifications.
        /// </summary>
        public CASPartFlags(byte flags)
        {
            _flag = (Flag)flags;
        }

        public byte Value
        {
            get => (byte)_flag;
            // Setting Value replaces all eight bits at once but raises a notification only for
            // Value itself, not for the boolean properties. IsChanged is set even when the byte is
            // unchanged.
            set
            {
                if ((byte)_flag != value)
                {
                    _flag = (Flag)value;
                    OnPropertyChanged();
                }
                IsChanged = true;
            }
        }

        public bool RestrictOppositeGender
        {
            get => _flag.HasFlag(Flag.RestrictOppositeGender);
            // The early return keeps a repeated value from marking the object changed; each
            // boolean setter below follows the same pattern. FlagSet's return value becomes the
            // new _flag.
            set
            {
                if (RestrictOppositeGender == value)
                    return;
                _flag = _flag.FlagSet(Flag.RestrictOppositeGender, value);
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool AllowForLiveRandom
        {
            get => _flag.HasFlag(Flag.AllowForLiveRandom);
            set
            {
                if (AllowForLiveRandom == value)
                    return;
                _flag = _flag.FlagSet(Flag.AllowForLiveRandom, value);
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShowInCasDemo
        {
            get => _flag.HasFlag(Flag.ShowInCasDemo);
            set
            {
                if (ShowInCasDemo == value)
                    return;
                _flag = _flag.FlagSet(Flag.ShowInCasDemo, value);
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShowInSimInfoPanel
        {
            get => _flag.HasFlag(Flag.ShowInSimInfoPanel);
            set
            {
                if (ShowInSimInfoPanel == value)
                    return;
                _flag = _flag.FlagSet(Flag.ShowInSimInfoPanel, value);
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShowInUI
        {
            get => _flag.HasFlag(Flag.ShowInUI);
            set
            {
                if (ShowInUI == value)
                    return;
                _flag = _flag.FlagSet(Flag.ShowInUI, value);
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool AllowForRandom
        {
            get => _flag.HasFlag(Flag.AllowForRandom);
            set
            {
                if (AllowForRandom == value)
                    return;
                _flag = _flag.FlagSet(Flag.AllowForRandom, value);
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool DefaultThumbnailPart
        {
            get => _flag.HasFlag(Flag.DefaultThumbnailPart);
            set
            {
                if (DefaultThumbnailPart == value)
                    return;
                _flag = _flag.FlagSet(Flag.DefaultThumbnailPart, value);
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool DefaultForBodyType
        {
            get => _flag.HasFlag(Flag.DefaultForBodyType);
            set
            {
                if (DefaultForBodyType == value)
                    return;
                _flag = _flag.FlagSet(Flag.DefaultForBodyType, value);
                IsChanged = true;
                OnPropertyChanged();
            }
        }
    }
}
