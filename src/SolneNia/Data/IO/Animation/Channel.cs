/*
 * Holds one animation channel's header and moves it to and from a stream as a fixed 16-byte
 * little-endian record: target, offset, scale, frame count, then two one-byte enums. Read assigns
 * through the property setters, so loading marks the object changed and raises a notice for each
 * field. ToString names the channel by looked-up bone name or by hex id.
 */
namespace SolneNia.Data.IO.Animation
{
    using SolneNia.Data.IO.Core;
    using System;
    using System.IO;

    public class Channel : Serializable
    {
        private byte[] frameData;
        private SubTargetType channelSubTarget;
        private ChannelType channelType;
        private ushort frameCount;
        private float scale;
        private float offset;
        private uint target;

        public byte[] FrameData
        {
            get => this.frameData;
            set
            {
                this.frameData = value;
                this.IsChanged = true;
                this.OnPropertyChanged("FrameData");
            }
        }

        public SubTargetType ChannelSubTarget
        {
            get => this.channelSubTarget;
            set
            {
                this.channelSubTarget = value;
                this.IsChanged = true;
                this.OnPropertyChanged("ChannelSubTarget");
            }
        }

        public ChannelType ChannelType
        {
            get => this.channelType;
            set
            {
                this.channelType = value;
                this.IsChanged = true;
                this.OnPropertyChanged("ChannelType");
            }
        }

        public ushort FrameCount
        {
            get => this.frameCount;
            set
            {
                this.frameCount = value;
                this.IsChanged = true;
                this.OnPropertyChanged("FrameCount");
            }
        }

        public float Scale
        {
            get => this.scale;
            set
            {
                this.scale = value;
                this.IsChanged = true;
                this.OnPropertyChanged("Scale");
            }
        }

        public float Offset
        {
            get => this.offset;
            set
            {
                this.offset = value;
                this.IsChanged = true;
                this.OnPropertyChanged("Offset");
            }
        }

        public uint Target
        {
            get => this.target;
            set
            {
                this.target = value;
                this.IsChanged = true;
                this.OnPropertyChanged("Target");
            }
        }

        public override string ToString()
        {
            // Falls back to the target as eight uppercase hex digits when the lookup gives null or
            // whitespace, e.g. Target 255 gives "000000FF" followed by the sub-target name.
            var ret = RigResource.LookupBone(Target);
            if (string.IsNullOrWhiteSpace(ret))
                ret = Target.ToString("X8");
            return $"{ret} {ChannelSubTarget}";
        }

        public override void Read(System.IO.Stream stream)
        {
            // The reader is left undisposed, since disposing a BinaryReader would close the
            // caller's stream.
            var reader = new BinaryReader(stream);
            this.Target = reader.ReadUInt32();
            this.Offset = reader.ReadSingle();
            this.Scale = reader.ReadSingle();
            this.FrameCount = reader.ReadUInt16();
            // Each enum is stored as one byte, so only values 0 to 255 survive the byte cast in
            // Write.
            this.ChannelType = (ChannelType)reader.ReadByte();
            this.ChannelSubTarget = (SubTargetType)reader.ReadByte();
        }

        public override void Write(System.IO.Stream stream)
        {
            var writer = new BinaryWriter(stream);
            // Field order must match Read exactly, since the record has no tags or length.
            writer.Write(this.Target);
            writer.Write(this.Offset);
            writer.Write(this.Scale);
            writer.Write(this.FrameCount);
            writer.Write((byte)this.ChannelType);
            writer.Write((byte)this.ChannelSubTarget);
        }
    }
}
