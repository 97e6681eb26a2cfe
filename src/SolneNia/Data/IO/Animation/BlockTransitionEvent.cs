/*
 * Clip event of the block-transition kind holding one float; Read and Write run the base class
 * first, so the float always follows the shared event fields.
 */
using System.IO;

namespace SolneNia.Data.IO.Animation
{
    using SolneNia.Data.IO.Util;
    using Shared;

    public class BlockTransitionEvent : ClipEvent
    {
        private float f1;

        public BlockTransitionEvent(ClipResource clip) : base(ClipEventType.BlockTransition, clip)
        {
        }

        public float F1
        {
            get => f1;
            set
            {
                if (f1 == value) return;
                // Catches NaN, where == is false but Equals is true, so setting NaN again marks no
                // change.
                if (value.Equals(f1)) return;
                f1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F1));
            }
        }

        public override void Read(Stream stream)
        {
            base.Read(stream);

            var binary = new BinaryStreamWrapper(stream);
            f1 = binary.ReadFloat();
        }

        public override void Write(Stream stream)
        {
            base.Write(stream);

            var binary = new BinaryStreamWrapper(stream);
            binary.Write(f1);
        }
    }
}
