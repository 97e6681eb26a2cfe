/*
 * Reads and rewrites the size word and the number that follows it in a bone slot name marked
 * "_deco_".
 */
using System.Linq;

namespace SolneNia.Data.IO.Animation
{
    public class DecoBoneSlot
    {
        private IBoneSlot slot;
        public IBoneSlot Slot => slot;

        public DecoBoneSlot(IBoneSlot slot)
        {
            this.slot = slot;
        }

        private const string deco = "_deco_";
        static string[] sizes = new[] { "lrg", "sml", "med" };

        public string Size => slot.Name.ToLower().Split('_').FirstOrDefault(x => sizes.Contains(x));

        public string NumberString
        {
            get
            {
                var parts = slot.Name.ToLower().Split('_').ToList();
                // Finds the size among the parts with leading zeros trimmed and takes the next
                // part: "b_deco_med_04" gives med at index 2 and returns "04", so Number is 4.
                var sizeIndex = parts.Select(x => x.TrimStart('0')).ToList().IndexOf(Size);
                if (sizeIndex < parts.Count && sizeIndex + 1 < parts.Count)
                    return parts[sizeIndex + 1];
                return null;
            }
        }

        public int Number
        {
            get
            {
                int number_index = -1;
                string ns = NumberString;
                if (ns != null)
                    int.TryParse(ns, out number_index);
                return number_index;
            }
            set
            {
                // Rebuilds the whole name, e.g. size med and value 7 give "_deco_med_7".
                slot.Name = $"{deco}{Size}_{value}";
            }
        }

        public static bool Is(IBoneSlot slt)
        {
            // Matches "_deco_" case-sensitively, unlike Size, and also needs a known size and a
            // number of 0 or more.
            if (slt.Name != null && slt.Name.Contains(deco))
            {
                var bone = new DecoBoneSlot(slt);
                return bone.Number >= 0 && bone.Size != null;
            }
            return false;
        }
    }
}
