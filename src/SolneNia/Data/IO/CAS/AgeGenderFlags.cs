/*
 * Wraps a 32-bit age and gender mask so a property grid can edit each bit as its own bool and two
 * masks can be compared. All state lives in one enum field, and the bool properties and Value are
 * views over it. A setter that changes bits marks the object changed through the view-model base
 * and raises a change notification. Compatible and Equals read only Value, while CondensedFormat
 * turns the set bits into a short letter code.
 */
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels;
using System;
using System.Linq;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.CAS
{
    [ExpandableObject]
    public class AgeGenderFlags : ViewModelBase, IEquatable<AgeGenderFlags>
    {
        /// <summary>
        /// Age bits sit in the low byte and gender bits in 0x3000; the int base still keeps every
        /// bit of a uint passed through Value, including bits with no name here.
        /// </summary>
        [Flags]
        private enum Flag : int
        {
            Baby = 0x00000001,
            Toddler = 0x00000002,
            Child = 0x00000004,
            Teen = 0x00000008,
            YoungAdult = 0x00000010,
            Adult = 0x00000020,
            Elder = 0x00000040,
            Infant = 0x00000080,
            Male = 0x00001000,
            Female = 0x00002000
        }

        private Flag _value;
        /// <summary>
        /// Goes through the Value setter, so a new instance starts with IsChanged set, even for the
        /// default 0.
        /// </summary>
        public AgeGenderFlags(uint value = 0)
        {
            this.Value = value;
        }
        /// <summary>
        /// Each bool property maps one bit. The setter returns early when the bit already matches,
        /// so a no-op assignment neither marks the object changed nor raises an event. Only this
        /// property's name is raised, not Value.
        /// </summary>
        public bool Baby
        {
            get
            {
                return _value.HasFlag(Flag.Baby);
            }
            set
            {
                if (this.Baby == value) return;
                this._value = this._value.FlagSet(Flag.Baby, value);
                this.IsChanged = true;
                this.OnPropertyChanged("Baby");
            }
        }
        public bool Infant
        {
            get
            {
                return _value.HasFlag(Flag.Infant);
            }
            set
            {
                if (this.Infant == value) return;
                this._value = this._value.FlagSet(Flag.Infant, value);
                this.IsChanged = true;
                this.OnPropertyChanged("Infant");
            }
        }
        public bool Toddler
        {
            get
            {
                return _value.HasFlag(Flag.Toddler);
            }
            set
            {
                if (this.Toddler == value) return;
                this._value = this._value.FlagSet(Flag.Toddler, value);
                this.IsChanged = true;
                this.OnPropertyChanged("Toddler");
            }
        }
        public bool Child
        {
            get
            {
                return _value.HasFlag(Flag.Child);
            }
            set
            {
                if (this.Child == value) return;
                this._value = this._value.FlagSet(Flag.Child, value);
                this.IsChanged = true;
                this.OnPropertyChanged("Child");
            }
        }
        public bool Teen
        {
            get
            {
                return _value.HasFlag(Flag.Teen);
            }
            set
            {
                if (this.Teen == value) return;
                this._value = this._value.FlagSet(Flag.Teen, value);
                this.IsChanged = true;
                this.OnPropertyChanged("Teen");
            }
        }
        public bool YoungAdult
        {
            get
            {
                return _value.HasFlag(Flag.YoungAdult);
            }
            set
            {
                if (this.YoungAdult == value) return;
                this._value = this._value.FlagSet(Flag.YoungAdult, value);
                this.IsChanged = true;
                this.OnPropertyChanged("YoungAdult");
            }
        }
        public bool Adult
        {
            get
            {
                return _value.HasFlag(Flag.Adult);
            }
            set
            {
                if (this.Adult == value) return;
                this._value = this._value.FlagSet(Flag.Adult, value);
                this.IsChanged = true;
                this.OnPropertyChanged("Adult");
            }
        }
        public bool Elder
        {
            get
            {
                return _value.HasFlag(Flag.Elder);
            }
            set
            {
                if (this.Elder == value) return;
                this._value = this._value.FlagSet(Flag.Elder, value);
                this.IsChanged = true;
                this.OnPropertyChanged("Elder");
            }
        }
        public bool Male
        {
            get
            {
                return _value.HasFlag(Flag.Male);
            }
            set
            {
                if (this.Male == value) return;
                this._value = this._value.FlagSet(Flag.Male, value);
                this.IsChanged = true;
                this.OnPropertyChanged("Male");
            }
        }
        public bool Female
        {
            get
            {
                return _value.HasFlag(Flag.Female);
            }
            set
            {
                if (this.Female == value) return;
                this._value = this._value.FlagSet(Flag.Female, value);
                this.IsChanged = true;
                this.OnPropertyChanged("Female");
            }
        }
        public uint Value
        {
            get
            {
                return (uint)_value;
            }
            set
            {
                // The event is raised only on a real change, but IsChanged is set on every
                // assignment, even one that leaves the bits as they were.
                if (((uint)_value) != value)
                {
                    _value = (Flag)value;
                    this.OnPropertyChanged("Value");
                }
                this.IsChanged = true;
            }
        }

        /// <summary>
        /// True when the masks share at least one bit, age or gender. Adult|Male (0x1020) and
        /// Adult|Female (0x2020) share 0x20, so they are compatible, while Male alone against
        /// Female alone gives 0 and false.
        /// </summary>
        public bool Compatible(AgeGenderFlags other)
        {
            return (this.Value & other.Value) != 0;
        }

        /// <summary>
        /// Equality is by raw Value only, so two instances with the same bits are equal whatever
        /// their IsChanged state.
        /// </summary>
        public bool Equals(AgeGenderFlags? other)
        {
            return other != null && this.Value == other.Value;
        }

        /// <summary>
        /// Follows Value, so an instance's hash changes whenever any bit changes.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Value.GetHashCode();
        }public override bool Equals(object? obj)
        {
            return this.Equals(obj as AgeGenderFlags);
        }

        public override string ToString()
        {
            return string.Format("Baby: {0}, Child: {1}, Teen: {2}, YoungAdult: {3}, Adult: {4}, Elder: {5}, Male: {6}, Female: {7}", this.Baby, this.Child, this.Teen, this.YoungAdult, this.Adult, this.Elder, this.Male, this.Female);
        }

        /// <summary>
        /// Enum.GetValues lists the flags by ascending value, so letters come out Baby, Toddler,
        /// Child, Teen, YoungAdult, Adult, Elder, Infant, Male, Female. Toddler is renamed to P so
        /// its letter differs from Teen's T. For 0x1030 (YoungAdult, Adult, Male) the result is
        /// "Y/A/M"; bits with no named flag are dropped, and 0 gives an empty string.
        /// </summary>
        public string CondensedFormat()
        {
            return string.Join("/", Enum
                .GetValues(typeof(Flag))
                .OfType<Flag>()
                .Where(x => this._value.HasFlag(x))
                .Select(x => x.ToString())
                .Select(x => x.Replace("Toddler", "P"))
                .Select(x => x.Substring(0, 1)));
        }
    }
}
