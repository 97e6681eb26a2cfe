/*
 * Refers to a slot type by name: Value holds the chosen reference's name, while the export writes
 * its instance. LookupValue finds the selection by matching that name, and OnValueChanged swaps a
 * null reference for a [None] placeholder.
 */
using SolneNia.TuningEditor.Data;
using SolneNia.TuningEditor.Models.Document;
using System;
using System.Linq;
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements
{

    public class TunableSlotTypeModel : TunableReferenceModel
    {
        public TunableSlotTypeModel(System.Xml.Linq.XElement xe, IElementModel parent) : base(xe, parent)
        {
        }

        protected override TuningReference LookupValue(bool forceLookup = false)
        {
            // Ignores forceLookup; the first reference whose name equals Value wins, or null if
            // none does.
            return TuningReferenceRepository.FindAll(Type, ClassRestriction).FirstOrDefault(y => y.Name == Value);
        }

        protected override void OnValueChanged(TuningReference x)
        {
            if (x == null)
            {
                // The placeholder's instance is 0, which FormatValue writes out.
                SelectedItem = new TuningReference()
                {
                    Name = "[None]",
                    Instance = "0",
                };
            }
            else
            {
                Value = x?.Name;
            }
        }

        public override string FormatValue()
        {
            // The export writes the instance even though Value holds the name. If nothing is
            // selected, the [None] instance is written.
            return SelectedItem?.Instance ?? "0";
        }
    }
}
