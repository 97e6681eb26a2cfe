/*
 * A fallback clip event that keeps the payload after the base data as raw bytes and writes it back
 * unchanged.
 */
namespace SolneNia.Data.IO.Animation
{
    public class UnknownClipEvent : ClipEvent
    {
        private byte[] data;

        public UnknownClipEvent(ClipEventType type, ClipResource clip) : base(type, clip) { }

        public byte[] Data
        {
            get => data;
            set
            {
                // Arrays compare by reference, so editing the current array in place raises no
                // change.
                if (!Equals(value, data))
                {
                    data = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Data));
                }
            }
        }

        public override void Read(Stream stream)
        {
            base.Read(stream);

            // This takes every byte up to the stream's end, so the stream must hold only this
            // event.
            data = new byte[stream.Length - stream.Position];
            stream.Read(data, 0, data.Length);
        }

        public override void Write(Stream stream)
        {
            base.Write(stream);

            stream.Write(data, 0, data.Length);
        }

    }
}
