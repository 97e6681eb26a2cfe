/*
 * Extends the tunable value with an enum type whose name-to-value map comes from the shared enum
 * repository. The sorted names in the map back the Values list and the typed-text filter in
 * FilteredValues, which is refreshed whenever Value changes. Saving writes the name in an "E"
 * element, while client binary output writes the mapped value looked up in EnumMap.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;
using SolneNia.TuningEditor.Data;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class TunableEnumElementModel : TunableElementModel
    {
        public IEnumRepository EnumRepository => TuningEditorData.EnumRepository;

        private ObservableCollection<string> _values;

        public TunableEnumElementModel(XElement xe, IElementModel parent) : base(xe, parent)
        {
            EnumType = xe.Attribute("type").Value;

            // Reaching Map needs the concrete EnumRepository type. When no map exists for
            // EnumType, EnumMap and Values stay null and HasValues stays false.
            if (((SolneNia.TuningEditor.Data.EnumRepository)EnumRepository).Map.TryGetValue(EnumType, out var map))
            {
                EnumMap = map;
                _values = new ObservableCollection<string>(map.Select(x => x.Key).OrderBy(x => x));
                HasValues = true;
            }
        }

        public Dictionary<string, string> EnumMap { get; }

        public string EnumType { get; }

        public bool HasValues { get; }

        public IList<string> Values => _values;


        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(Value))
            {
                OnPropertyChanged(nameof(FilteredValues));
            }
        }

        /// <summary>
        /// Blank text, or "INVALID" in any case, shows every name; otherwise only names containing
        /// the text, ignoring case, are shown. Sorting by Value.CompareTo(x) puts names that
        /// compare after the text first, then an exact match, then names that compare before it.
        /// </summary>
        public IEnumerable<string> FilteredValues => Values.Where(x => string.IsNullOrWhiteSpace(Value) || Value.ToUpper() == "INVALID" || x.ToLower().Contains(Value.ToLower())).OrderBy(x => (Value ?? string.Empty).CompareTo(x));

        public override string GetSchemaColumnType()
        {
            if (BinaryType != null)
            {
                return base.GetSchemaColumnType();
            }
            // Without a BinaryType, the mapped enum value is always emitted as Int64.
            return "Int64";
        }

        public override XElement SaveData()
        {
            var xe = new XElement("E", new XText(Value ?? string.Empty));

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

        public override XElement EmitClientBinaryData()
        {
            var xe = new XElement("T");
            if (!string.IsNullOrEmpty(Name))
            {
                xe.Add(new XAttribute("name", Name));
            }

            var type = GetSchemaColumnType();

            if (!string.IsNullOrEmpty(type))
            {
                xe.Add(new XAttribute("type", type));
            }

            var value = Value;

            // An empty Value falls back to DefaultValue, and if neither resolves to a key in
            // EnumMap, the element is written with no text.
            if (string.IsNullOrEmpty(value))
            {
                value = DefaultValue;
            }

            if (EnumMap != null && !string.IsNullOrEmpty(value) && EnumMap.ContainsKey(value))
            {
                xe.Add(new XText(EnumMap[value].ToString()));
            }

            return xe;
        }
    }
}
