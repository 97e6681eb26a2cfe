/*
 * Wraps one flag byte so a property grid can show and edit each of its eight bits as a bool. The
 * byte is held as a private enum. Value reads and writes it whole, and each bool property reads or
 * flips one bit of it, marking the object changed and raising a notification when the bit actually
 * moves.
 */
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.CAS
{
    [ExpandableObject]
    public class CASPartFlags2 : ViewModelBase
    {
        /// <summary>
        /// Not marked [Flags], yet HasFlag still tests bits. The eight members cover every bit of a
        /// byte, so each byte value splits fully across the bool properties: 0x12 reads as
        /// CreatedInGame plus DefaultForBodyTypeMale.
        /// </summary>
        private enum Flag : int
        {
            UnknownFlag0x80 = 128,
            UnknownFlag0x40 = 64,
            UnknownFlag0x20 = 32,
            CreatedInGame = 16,
            UnknownFlag0x08 = 8,
            DefaultForBodyTypeFemale = 4,
            DefaultForBodyTypeMale = 2,
            RestrictOppositeFrame = 1
        }

        /// <summary>
        /// Assigns the field directly, bypassing the Value setter, so a freshly built instance is
        /// not marked changed and raises no event.
        /// </summary>
        public CASPartFlags2(byte flags)
        {
            this._flag = (Flag)flags;
        }

        private Flag _flag;

        public byte Value
        {
            get
            {
                return (byte)_flag;
            }
            set
            {
                // The notification fires only when the byte differs, but IsChanged is set on every
                // assignment, including one that writes the same byte.
                if (value != (byte)_flag)
                {
                    _flag = (Flag)value;
                    this.OnPropertyChanged("Value");
                }
                this.IsChanged = true;
            }
        }

        /// <summary>
        /// Every bit property follows the same steps: compare first and return on a match, so a
        /// redundant set leaves IsChanged and listeners untouched. Otherwise the bit is rewritten
        /// through FlagSet, the object is marked changed, and only this property's name is raised,
        /// so listeners bound to Value are not notified by this path.
        /// </summary>
        public bool UnknownFlag0x80
        {
            get
            {
                return _flag.HasFlag(Flag.UnknownFlag0x80);
            }
            set
            {
                if (this.UnknownFlag0x80 == value) return;
                this._flag = this._flag.FlagSet(Flag.UnknownFlag0x80, value);
                this.IsChanged = true;
                this.OnPropertyChanged("UnknownFlag0x80");
            }
        }
        public bool UnknownFlag0x40
        {
            get
            {
                return _flag.HasFlag(Flag.UnknownFlag0x40);
            }
            set
            {
                if (this.UnknownFlag0x40 == value) return;
                this._flag = this._flag.FlagSet(Flag.UnknownFlag0x40, value);
                this.IsChanged = true;
                this.OnPropertyChanged("UnknownFlag0x40");
            }
        }
        public bool UnknownFlag0x20
        {
            get
            {
                return _flag.HasFlag(Flag.UnknownFlag0x20);
            }
            set
            {
                if (this.UnknownFlag0x20 == value) return;
                this._flag = this._flag.FlagSet(Flag.UnknownFlag0x20, value);
                this.IsChanged = true;
                this.OnPropertyChanged("UnknownFlag0x20");
            }
        }
        public bool CreatedInGame
        {
            get
            {
                return _flag.HasFlag(Flag.CreatedInGame);
            }
            set
            {
                if (this.CreatedInGame == value) return;
                this._flag = this._flag.FlagSet(Flag.CreatedInGame, value);
                this.IsChanged = true;
                this.OnPropertyChanged("CreatedInGame");
            }
        }
        public bool UnknownFlag0x08
        {
            get
            {
                return _flag.HasFlag(Flag.UnknownFlag0x08);
            }
            set
            {
                if (this.UnknownFlag0x08 == value) return;
                this._flag = this._flag.FlagSet(Flag.UnknownFlag0x08, value);
                this.IsChanged = true;
                this.OnPropertyChanged("UnknownFlag0x08");
            }
        }
        public bool DefaultForBodyTypeFemale
        {
            get
            {
                return _flag.HasFlag(Flag.DefaultForBodyTypeFemale);
            }
            set
            {
                if (this.DefaultForBodyTypeFemale == value) return;
                this._flag = this._flag.FlagSet(Flag.DefaultForBodyTypeFemale, value);
                this.IsChanged = true;
                this.OnPropertyChanged("DefaultForBodyTypeFemale");
            }
        }
        public bool DefaultForBodyTypeMale
        {
            get
            {
                return _flag.HasFlag(Flag.DefaultForBodyTypeMale);
            }
            set
            {
                if (this.DefaultForBodyTypeMale == value) return;
                this._flag = this._flag.FlagSet(Flag.DefaultForBodyTypeMale, value);
                this.IsChanged = true;
                this.OnPropertyChanged("DefaultForBodyTypeMale");
            }
        }
        /// <summary>
        /// Lowest bit, 0x01; setting it on a zero byte makes Value read 1.
        /// </summary>
        public bool RestrictOppositeFrame
        {
            get
            {
                return _flag.HasFlag(Flag.RestrictOppositeFrame);
            }
            set
            {
                if (this.RestrictOppositeFrame== value) return;
                this._flag = this._flag.FlagSet(Flag.RestrictOppositeFrame, value);
                this.IsChanged = true;
                this.OnPropertyChanged("RestrictOppositeFrame");
            }
        }
    }
}
