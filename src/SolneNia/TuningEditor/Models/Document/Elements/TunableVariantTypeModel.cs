/*
 * Holds one variant type option read from an XML element's name, display and description
 * attributes, exposed as change-notifying properties.
 */
using SolneNia.ViewModels;
using System.Xml.Linq;
namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class TunableVariantTypeModel : ViewModelBase
    {
        public TunableVariantTypeModel(XElement xe)
        {
            // These assignments go through the setters. A freshly built instance is therefore
            // already marked changed whenever any of the three attributes is present.
            this.Name = xe.Attribute("name")?.Value;
            // With no display attribute, DisplayName falls back to Name. A missing name or
            // description stays null.
            this.DisplayName = xe.Attribute("display")?.Value ?? Name;
            this.Description = xe.Attribute("description")?.Value;
        }

        private string name;
        public string Name
        {
            get => name;
            set
            {
                // Ordinal comparison means a change in letter case alone still counts as a change
                // and raises notification.
                if (string.Equals(name, value, System.StringComparison.Ordinal)) return;
                name = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Name));
            }
        }

        private string displayName;
        public string DisplayName
        {
            get => displayName;
            set
            {
                if (string.Equals(displayName, value, System.StringComparison.Ordinal)) return;
                displayName = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DisplayName));
            }
        }

        private string description;
        public string Description
        {
            get => description;
            set
            {
                if (string.Equals(description, value, System.StringComparison.Ordinal)) return;
                description = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Description));
            }
        }
    }
}
