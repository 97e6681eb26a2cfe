/*
 * Reads and rewrites the number in a bone slot name marked "_ctnm_".
 */
using System.Linq;

namespace SolneNia.Data.IO.Animation
{
    public class ContainmentBoneSlot
    {
        private IBoneSlot slot;
        public IBoneSlot Slot => slot;
        private string base_name;

        public ContainmentBoneSlot(IBoneSlot slot)
        {
            this.slot = slot;
            var slot_name = slot.Name.Split('_');
            // Keeps every part but the last as the prefix: "b_ctnm_2" splits to b, ctnm, 2 and
            // gives "_b_ctnm_", so setting Number to 5 names the slot "_b_ctnm_5".
            this.base_name = "_" + string.Join("_", slot_name.Take(slot_name.Length - 1)) + "_";
        }

        private const string _ctnm_ = "_ctnm_";
        public static bool Is(IBoneSlot slt)
        {
            if (slt.Name.ToLower().Contains(_ctnm_))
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
                // Returns the first part that parses as int; when none does, the failed TryParse
                // leaves 0, not -1.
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
                slot.Name = base_name + value.ToString();
            }
        }
    }
}
