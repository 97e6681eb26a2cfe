/*
 * Exposes a tuning value as a bool, stored in Value as the strings True or False.
 */
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class TunableBooleanModel : TunableElementModel
    {
        public TunableBooleanModel(XElement xe, IElementModel parent) : base(xe, parent)
        {
        }

        public override XElement SaveData()
        {
            return base.SaveData();
        }

        public override void LoadData(XElement e)
        {
            base.LoadData(e);

            // BoolValue is derived from the freshly loaded Value, so its change is raised after
            // base.LoadData.
            OnPropertyChanged(nameof(BoolValue));
        }

        public bool BoolValue
        {
            // Only an exact match counts, so a lowercase true or a null Value reads as false.
            get => Value == bool.TrueString;
            set
            {
                if (BoolValue == value)
                    return;

                Value = value ? bool.TrueString : bool.FalseString;
                IsChanged = true;
                OnPropertyChanged(nameof(BoolValue));
            }
        }

    }
}
