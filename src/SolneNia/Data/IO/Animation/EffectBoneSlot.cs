/*
 * Reads and rewrites the number in a bone slot name marked "_fx_" in any letter case.
 */
using System.Linq;

namespace SolneNia.Data.IO.Animation
{
    public class EffectBoneSlot
    {
        private IBoneSlot slot;
        public IBoneSlot Slot => slot;

        public EffectBoneSlot(IBoneSlot slot)
        {
            this.slot = slot;
        }

        private const string _fx_ = "_fx_";
        public static bool Is(IBoneSlot slt)
        {
            if (slt.Name.ToLower().Contains(_fx_))
            {
                return true;
            }
            return false;
        }

        public int Number
        {
            get
            {
                var number_index = -1;
                // Takes the first part that parses as int; if none does, the failed TryParse
                // leaves 0.
                foreach (var part in slot.Name.Split('_'))
                {
                    if (int.TryParse(part, out number_index))
                    {
                        break;
                    }
                }
                return number_index;
            }
            set
            {
                // Replaces the whole name: value 3 gives "_fx_3", dropping any other parts.
                slot.Name = _fx_ + value.ToString();
            }
        }
    }
}
