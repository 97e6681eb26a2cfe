/*
 * Wraps a bone slot whose name marks it as a subroot and reads or rewrites the number carried in
 * that name.
 */
using System;

namespace SolneNia.Data.IO.Animation
{
    public class SubrootBoneSlot
    {
        private IBoneSlot slot;

        public IBoneSlot Slot => slot;

        public SubrootBoneSlot(IBoneSlot slot)
        {
            this.slot = slot;
        }

        public static bool Is(IBoneSlot slt)
        {
            // The name is lower-cased first and the prefix may appear anywhere in it, so names
            // such as "B__SUBROOT__2" or "x_b__subroot__2" also count.
            if (slt.Name.ToLower().Contains(SUBROOT_PREFIX)) return true;

            return false;
        }

        public int Number
        {
            get
            {
                int number = -1;
                // The first '_'-separated piece that parses as an int wins; for example
                // "b__subroot__3" splits into "b", "", "subroot", "", "3" and yields 3.
                var splits = slot.Name.Split('_');
                foreach (var split in splits)
                    if (int.TryParse(split, out number))
                        break;

                return number;
            }

            set
            {
                // The whole name is replaced, so any other text in it is lost; setting 5 gives
                // "b__subroot__5".
                slot.Name = SUBROOT_PREFIX + value.ToString();
            }
        }

        private const string SUBROOT_PREFIX = "b__subroot__";
    }
}
