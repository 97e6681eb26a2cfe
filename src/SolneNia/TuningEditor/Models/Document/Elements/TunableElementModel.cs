/*
 * Models a single tunable value, keeping a string Value alongside the DefaultValue read from the
 * description; change notifications on Value flow up to the document. LoadData and SaveData
 * round-trip the value, path and comment through a "T" element, and an empty saved value loads
 * back as the default. FormatValue, DefaultForType and GetSchemaColumnType turn the value and its
 * Type, BinaryType and Class into the text and column type that EmitClientBinaryData writes.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    /// <summary>
    /// An element that represents a Tunable element and stores Tunable data.
    /// </summary>
    public class TunableElementModel : ElementModel
    {
        private string path;
        private string comment;
        private string binaryType;
        private string _value;

        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(Value))
            {
                this.Document?.NotifyDocumentChanged();
            }
        }

        /// <summary>
        /// Initialize a new TunableElementModel.
        /// </summary>
        /// <param name="xe">XElement name should be "tunable"</param>
        /// <param name="parent">Parent</param>
        public TunableElementModel(XElement xe, IElementModel parent) : base(xe, parent)
        {
            var defaultValueString = xe.Attribute("default")?.Value;
            // Only the literal "0x0" is widened; IsDefaultValue compares strings ordinally, so a
            // value of "0x0" now counts as changed.
            if (defaultValueString == "0x0") //only the ones we know we can screw with here..
            {
                defaultValueString = "0x00000000";
            }
            DefaultValue = defaultValueString;

            if (DefaultValue == "None")
            {
                DefaultValue = null;
            }
            // Assigned through the setter: when the default is null or empty the setter returns
            // early, otherwise the new element starts with IsChanged set.
            Value = DefaultValue;

            TuningState = xe.Attribute("tuning_state")?.Value;
            Type = xe.Attribute("type")?.Value;
            BinaryType = xe.Attribute("binary_type")?.Value;
        }

        public string DefaultValue { get; }

        public string TuningState { get; }

        /// <summary>
        /// Needs saving when flagged NEEDSTUNING and either changed or named with BRADATO, when
        /// differing from the default, or always when it is an item of a list.
        /// </summary>
        public override bool NeedsTuning =>
            (TuningState?.ToUpper() == "NEEDSTUNING" && (!IsDefaultValue || Name.ToUpper().Contains("BRADATO")))
            || Value != DefaultValue // user had changed it
            || Parent is TunableListElementModel; // We are inside a vector (don't think it can have default value)

        /// <summary>
        /// Uses ordinal string equality, so "0" against "0.0", or null against "", counts as
        /// non-default.
        /// </summary>
        public bool IsDefaultValue => Value == DefaultValue;

        public bool HasType => !string.IsNullOrEmpty(Type);

        public string Value
        {
            get => _value;
            set
            {
                if (string.Equals(_value, value, StringComparison.Ordinal))
                {
                    return;
                }

                // Null and empty are treated as the same value, so moving between them raises no
                // notifications and leaves IsChanged alone.
                if (String.IsNullOrEmpty(_value) && String.IsNullOrEmpty(value))
                {
                    return;
                }

                _value = value;
                IsChanged = true;
                // NeedsTuning and IsDefaultValue depend on Value, so they are notified too; the
                // final Value notification is what makes OnPropertyChanged tell the document.
                OnPropertyChanged(nameof(NeedsTuning));
                OnPropertyChanged(nameof(IsDefaultValue));
                OnPropertyChanged(nameof(Value));
            }
        }

        public string Path
        {
            get => path;
            set
            {
                if (string.Equals(path, value, StringComparison.Ordinal))
                {
                    return;
                }
                path = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Path));
            }
        }

        public string Comment
        {
            get => comment;
            set
            {
                if (string.Equals(comment, value, StringComparison.Ordinal))
                {
                    return;
                }
                comment = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Comment));
            }
        }

        public string Type { get; }

        public string BinaryType
        {
            get => binaryType;
            private set
            {
                if (string.Equals(binaryType, value, StringComparison.Ordinal))
                {
                    return;
                }
                binaryType = value;
                IsChanged = true;
                OnPropertyChanged(nameof(BinaryType));
            }
        }

        public override void LoadData(XElement e)
        {
            // Only the first text node is read. Missing or whitespace-only text falls back to
            // DefaultValue, which is how the empty text that SaveData writes for a null Value
            // loads back.
            var rawValue = e.Nodes().OfType<XText>().Select(x => x.Value).FirstOrDefault();
            if (!string.IsNullOrWhiteSpace(rawValue))
            {
                Value = rawValue;
            }
            else
            {
                Value = DefaultValue; //set to default but not a user putting it in.. just loaded
            }

            // Comment and Path become null when no comment node or "p" attribute exists, and
            // SaveData then omits them.
            Comment = e.Nodes().OfType<XComment>().Select(x => x.Value).FirstOrDefault();
            Path = e.Attribute("p")?.Value;
        }

        public override XElement SaveData()
        {
            var xe = new XElement("T", new XText(Value ?? string.Empty));

            if (!string.IsNullOrEmpty(Path))
            {
                xe.Add(new XAttribute("p", Path));
            }

            if (!string.IsNullOrEmpty(Name))
            {
                xe.Add(new XAttribute("n", Name));
            }

            if (!string.IsNullOrEmpty(Comment))
            {
                xe.Add(new XComment(Comment));
            }
            
            return xe;
        }

        public string DefaultForType()
        {
            // Type is checked before Class, so a TunableReference whose Type matches one of these
            // cases gets that Type's default instead of "0".
            switch (Type)
            {
                case "ResourceKey":
                    return "00000000-00000000-0000000000000000";
                case "int":
                case "bool":
                    // Example: Type "int" with Class TunableLocalizedString gives "0x00000000",
                    // and any other class gives "0".
                    if (Class == "TunableLocalizedString")
                        return "0x00000000";
                    else
                        return "0";
                case "float":
                    return "0.0";
                case "str":
                    return "";
            }

            if (Class == "TunableReference")
            {
                return "0";
            }

            return DefaultValue ?? string.Empty;
        }

        public virtual string FormatValue()
        {
            switch (Type)
            {
                case "ResourceKey":
                    // Colons become dashes and the text is upper-cased before the fixed substring
                    // swap, so a lower-case value still matches it; for example "a:b:c" becomes
                    // "A-B-C".
                    return Value?.Replace(":", "-").ToUpper().Replace("2F7D0004", "00B2D882") ?? DefaultForType();
                case "bool":
                    // Only the exact string "True" maps to "1"; "true", null or anything else
                    // yields "0".
                    return Value == "True" ? "1" : "0";
                default:
                    return Value ?? DefaultForType();
            }
        }

        public override string GetSchemaColumnType()
        {
            // Precedence is BinaryType, then Type, then Class, then the raw Type, and a BinaryType
            // other than "uint32" falls through to the Type checks. Example: Type "int" with
            // BinaryType "uint32" gives "UInt32", not "Int32".
            if (BinaryType != null)
            {
                switch (BinaryType)
                {
                    case "uint32":
                        return "UInt32";
                }
            }

            switch (Type)
            {
                case "ResourceKey":
                    return "ResourceKey";
                case "float":
                    return "Single";
                case "str":
                    return "String";
                case "bool":
                    return "Boolean";
                case "int":
                    if (Class == "TunableLocalizedString")
                    {
                        return "LocalizationKey";
                    }
                    return "Int32";
            }

            switch (Class)
            {
                case "TunableReference":
                    return "TableSetReference";
                case "TunableExistance":
                    return "Boolean";
            }

            // Reached for unlisted types and classes, and returns null when Type is also null.
            return Type;
        }

        public override XElement EmitClientBinaryData()
        {
            var xe = new XElement("T", new XText(FormatValue()));
            // A named element carries its name, and an unnamed one carries its schema column type
            // instead, never both.
            if (!string.IsNullOrEmpty(Name))
            {
                xe.Add(new XAttribute("name", Name));
            } else
            {
                xe.Add(new XAttribute("type", GetSchemaColumnType()));
            }   
            
            return xe;
        }

        public override bool HasKeyword(string keyword)
        {
            // Value is lower-cased before Contains but keyword is not, so only a lower-case
            // keyword can match the value here.
            return base.HasKeyword(keyword) || (Value?.ToLower().Contains(keyword) ?? false);
        }
    }
}
