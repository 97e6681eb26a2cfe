namespace SolneNia.Data.IO.CAS {
    using SolneNia.Data.IO.Util;

    using System;
    using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

    /// <summary>
    /// Represents a bit field that encodes the occult bits.
    /// </summary>
    [ExpandableObject]
    public class OccultBitField {
        /// <summary>
        /// Initializes a new instance of the <see cref="OccultBitField"/> class.
        /// </summary>
        /// <param name="value">The value to decode.</param>
        public OccultBitField(uint value) {
            // Any bits above the six defined flags are kept in the value and written back
            // unchanged.
            _value = (Flag)value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the bit is set.
        /// </summary>
        public bool Human {
            get => _value.HasFlag(Flag.Human);
            // FlagSet returns a new value, so the result must be assigned back to the field.
            set => _value = _value.FlagSet(Flag.Human, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the bit is set.
        /// </summary>
        public bool Alien {
            get => _value.HasFlag(Flag.Alien);
            set => _value = _value.FlagSet(Flag.Alien, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the bit is set.
        /// </summary>
        public bool Vampire {
            get => _value.HasFlag(Flag.Vampire);
            set => _value = _value.FlagSet(Flag.Vampire, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the bit is set.
        /// </summary>
        public bool Mermaid {
            get => _value.HasFlag(Flag.Mermaid);
            set => _value = _value.FlagSet(Flag.Mermaid, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the bit is set.
        /// </summary>
        public bool Spellcaster {
            get => _value.HasFlag(Flag.Spellcaster);
            set => _value = _value.FlagSet(Flag.Spellcaster, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the bit is set.
        /// </summary>
        public bool Werewolf {
            get => _value.HasFlag(Flag.Werewolf);
            set => _value = _value.FlagSet(Flag.Werewolf, value);
        }

        /// <summary>
        /// Gets or sets a value indicating the encoded value.
        /// </summary>
        public uint Value {
            // Gives the raw bits, including undefined ones, for writing back into the owning
            // record.
            get => (uint)_value;
            set => _value = (Flag)value;
        }

        /// <inheritdoc/>
        public override string ToString() {
            // Fixed text so the property grid shows the type name instead of a number beside the
            // expander.
            return GetType().Name;
        }

        /// <summary>
        /// Represents a flag.
        /// </summary>
        [Flags]
        internal enum Flag {
            /// <summary>
            /// Each flag occupies one bit, so several can be set at once; Human is 1, Alien 2,
            /// Werewolf 32.
            /// </summary>
            Human       = 1 << 0,
            Alien       = 1 << 1,
            Vampire     = 1 << 2,
            Mermaid     = 1 << 3,
            Spellcaster = 1 << 4,
            Werewolf    = 1 << 5,
        }

        /// <summary>
        /// Zero means no flag is set; every bool property reads false.
        /// </summary>
        private Flag _value;
    }
}
