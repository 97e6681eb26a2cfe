/*
 * Holds one shader parameter: a field id, a data type and a value that is an int array, a float
 * array or a resource object, depending on the type. The typed views FloatValue, IntValue and
 * Texture all read and write the same value field through as casts, so only the view that matches
 * the stored data is non-null. Changing Typecode converts or replaces the value, and setting Count
 * swaps in a resized array. Each of these changes sets IsChanged and raises notifications for the
 * views that depend on it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.Json.Serialization;
using SolneNia.Data.IO.Core;
using SolneNia.ViewModels;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.Material
{
    [ExpandableObject]
    public class ShaderData : ViewModelBase
    {
        private object value;
        private ShaderFieldDataType _typecode;
        private ShaderField _field;

        protected bool Equals(ShaderData other)
        {
            // Values are compared with object.Equals, which for arrays means the same instance, so
            // two parameters holding separate arrays with equal contents are not equal.
            return Equals(value, other.value) && _typecode == other._typecode && _field == other._field;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact same runtime type, so a subclass instance never equals a base
            // instance.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((ShaderData) obj);
        }

        public override int GetHashCode()
        {
            // Mixes value, type and field with the multiplier 397; a null value counts as 0.
            return (((value != null ? value.GetHashCode() : 0) * 397) ^ (int) _typecode) * 397 ^ (int) _field;
        }

        /// <summary>
        /// Default parameter: field None, Int type, and a single 0.
        /// </summary>
        public ShaderData() : this(ShaderField.None, ShaderFieldDataType.Int, new[] {0})
        {
        }

        public ShaderData(ShaderField field, ShaderFieldDataType type, object value = null)
        {
            _field = field;
            _typecode = type;
            this.value = value;
        }

        public ShaderField Field
        {
            get => _field;
            set
            {
                if (value == _field) return;
                _field = value;

                IsChanged = true;
                OnPropertyChanged("FieldId");
                OnPropertyChanged("Field");
            }
        }

        public uint FieldId
        {
            get => (uint) Field;
            set
            {
                // Numeric view of Field; writes go through the Field setter, which also announces
                // FieldId.
                if (FieldId == value) return;
                Field = (ShaderField) value;

                IsChanged = true;
                OnPropertyChanged("FieldId");
            }
        }

        [ExpandableObject]
        public object Value
        {
            get => value;
            set
            {
                // Returns early only when the new value equals the old one, is not null and is not
                // an array; assigning null or reassigning the same array instance always raises
                // the notifications.
                if (Equals(value, this.value) && value != null && !value.GetType().IsArray) return;
                this.value = value;

                IsChanged = true;
                OnPropertyChanged("Texture");
                OnPropertyChanged("FloatValue");
                OnPropertyChanged("Count");
                OnPropertyChanged("IntValue");
                OnPropertyChanged("Value");
            }
        }

        public ShaderFieldDataType Typecode
        {
            get => _typecode;
            set
            {
                if (value == _typecode) return;
                // Int and Float convert the existing elements, or fall back to a single element of
                // 1 when the previous type was something else; texture and image types get a fresh
                // ExternalResource.
                switch (value)
                {
                    case ShaderFieldDataType.Float:
                        if (this._typecode == ShaderFieldDataType.Int)
                        {
                            // Element-wise widening: {2, 3} becomes {2f, 3f}. The result is
                            // assigned to the field directly, so the notifications come only from
                            // the end of the setter.
                            this.value = IntValue.Select(x => (float) x).ToArray();
                        }
                        else
                        {
                            Value = new float[] {1};
                        }

                        break;
                    case ShaderFieldDataType.Texture:
                    case ShaderFieldDataType.Image:
                    case ShaderFieldDataType.Image2:
                        this.value = new ExternalResource();
                        break;
                    case ShaderFieldDataType.Int:
                        if (this._typecode == ShaderFieldDataType.Float)
                        {
                            // Casting truncates toward zero: {1.7f, -1.7f} becomes {1, -1}.
                            this.value = FloatValue.Select(x => (int) x).ToArray();
                        }
                        else
                        {
                            Value = new int[] {1};
                        }

                        break;
                }

                // The type is stored only after the value is converted, because the conversions
                // above test the old type.
                this._typecode = value;
                IsChanged = true;
                OnPropertyChanged("Count");
                OnPropertyChanged("Typecode");
                OnPropertyChanged("Value");
            }
        }

        public int Count
        {
            get
            {
                switch (Typecode)
                {
                    case ShaderFieldDataType.Float:
                        return FloatValue.Length;
                    case ShaderFieldDataType.Int:
                        return IntValue.Length;
                    // Texture, image and other non-array types report no elements.
                    default:
                        return 0;
                }
            }
            set
            {
                if (Count == value)
                    return;

                var changed = false;
                switch (Typecode)
                {
                    case ShaderFieldDataType.Float:
                        var floats = FloatValue;
                        if (floats.Length != value)
                        {
                            // Array.Resize pads with zeros or drops trailing elements: {1, 2, 3}
                            // resized to 5 gives {1, 2, 3, 0, 0}, and resized to 2 gives {1, 2}.
                            Array.Resize(ref floats, value);
                            this.FloatValue = floats;
                        }

                        changed = true;
                        break;
                    case ShaderFieldDataType.Int:
                        var intValue = IntValue.ToArray();
                        if (intValue.Length != value)
                        {
                            Array.Resize(ref intValue, value);
                            this.IntValue = intValue;
                        }

                        changed = true;
                        break;
                }

                if (changed)
                {
                    OnPropertyChanged("Value");
                    OnPropertyChanged("Count");
                }

                // Set even for types without elements, where nothing was resized.
                IsChanged = true;
            }
        }

        [Browsable(false), JsonIgnore]
        public PackedResource Texture
        {
            // The as casts return null when the value holds another kind of data; for example,
            // Texture is null while the value is an int array.
            get => value as PackedResource;
            set
            {
                if (Equals(Texture, value)) return;
                this.value = value;

                IsChanged = true;
                OnPropertyChanged("Texture");
            }
        }

        [Browsable(false), JsonIgnore]
        public float[] FloatValue
        {
            get => value as float[];
            set
            {
                if (Equals(FloatValue, value)) return;
                this.value = value;

                IsChanged = true;
                OnPropertyChanged("Count");
                OnPropertyChanged("FloatValue");
            }
        }

        [Browsable(false), JsonIgnore]
        public int[] IntValue
        {
            get => value as int[];
            set
            {
                if (Equals(IntValue, value)) return;
                this.value = value;

                IsChanged = true;
                OnPropertyChanged("Count");
                OnPropertyChanged("IntValue");
            }
        }

        private String FormatValue()
        {
            if (value is int[])
            {
                return string.Join(",", IntValue.Select(x => x.ToString()));
            }
            else if (value is float[])
            {
                // Floats print with three decimals in the current culture: {1, 0.5} gives
                // 1.000,0.500 where the decimal separator is a period.
                return string.Join(",", FloatValue.Select(x => x.ToString("F3")));
            }

            // Any other value uses its own ToString; a null value formats as an empty string.
            return value?.ToString() ?? string.Empty;
        }

        public override string ToString()
        {
            // Prints the field name, a colon, then the value: the default parameter prints as
            // None:   0.
            return string.Format("{0} {1}", Field + ":  ", FormatValue());
        }
    }
}
