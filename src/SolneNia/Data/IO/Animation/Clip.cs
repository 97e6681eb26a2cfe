/*
 * Reads and writes an animation clip. It begins with an eight-byte ASCII tag, then a header of
 * version, flags, tick length and count, padding and two counts, then four StreamPtr pointers for
 * the bone, palette, channel and string tables. After the pointers come the channel headers, the
 * clip name, the source asset name, the float palette and finally each channel's raw frame data.
 * Each StreamPtr is taken with BeginRead or BeginWrite at its slot and finished with End where its
 * section begins. Write calls End in the same order as Read, so both agree on the layout.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;

namespace SolneNia.Data.IO.Animation
{
    public class Clip : Serializable, IVersionResource
    {
        /// <summary>
        /// Starts empty so Write can run on a new clip, with zero channels and an empty palette.
        /// </summary>
        public Clip()
        {
            Channels = new ObservableCollection<Channel>();
            F1Palette = new float[] { };
            Name = string.Empty;
            SourceAssetName = string.Empty;
        }

        private const string _S3Clip_ = "_pilC3S_";

        private float[] f1Palette;
        public float[] F1Palette
        {
            get { return f1Palette; }
            set
            {
                if (object.Equals(f1Palette, value)) { return; }
                f1Palette = value;
                IsChanged = true;
                OnPropertyChanged("F1Palette");
            }
        }

        private string sourceAssetName;
        public string SourceAssetName
        {
            get { return sourceAssetName; }
            set
            {
                if (string.Equals(sourceAssetName, value, StringComparison.Ordinal)) { return; }
                sourceAssetName = value;
                IsChanged = true;
                OnPropertyChanged("SourceAssetName");
            }
        }

        private string name;
        public string Name
        {
            get { return name; }
            set
            {
                if (string.Equals(name, value, StringComparison.Ordinal)) { return; }
                name = value;
                IsChanged = true;
                OnPropertyChanged("Name");
            }
        }

        private ObservableCollection<Channel> channels;
        public ObservableCollection<Channel> Channels
        {
            get { return channels; }
            set
            {
                if (object.Equals(channels, value)) { return; }
                channels = value;
                IsChanged = true;
                OnPropertyChanged("Channels");
            }
        }

        private ushort padding;
        public ushort Padding
        {
            get { return padding; }
            set
            {
                if (padding == value) { return; }
                padding = value;
                IsChanged = true;
                OnPropertyChanged("Padding");
            }
        }

        private ushort tickCount;
        public ushort TickCount
        {
            get { return tickCount; }
            set
            {
                if (tickCount == value) { return; }
                tickCount = value;
                IsChanged = true;
                OnPropertyChanged("TickCount");
            }
        }

        private float tickLength;
        public float TickLength
        {
            get { return tickLength; }
            set
            {
                if (tickLength == value) { return; }
                tickLength = value;
                IsChanged = true;
                OnPropertyChanged("TickLength");
            }
        }

        private uint flags;
        public uint Flags
        {
            get { return flags; }
            set
            {
                if (flags == value) { return; }
                flags = value;
                IsChanged = true;
                OnPropertyChanged("Flags");
            }
        }

        private uint version;
        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value) { return; }
                version = value;
                IsChanged = true;
                OnPropertyChanged("Version");
            }
        }

        public override void Read(Stream stream)
        {
            BinaryReader br = new BinaryReader(stream);
            // The first eight bytes are decoded as ASCII and must equal the tag constant exactly;
            // otherwise an InvalidDataException stops the read before any field is set.
            if (Encoding.ASCII.GetString(br.ReadBytes(8)) != _S3Clip_)
            {
                throw new InvalidDataException("Not a Sims 4 CLIP");
            }
            Version = br.ReadUInt32();
            // Version is stored before CheckVersion so the check sees the value just read.
            this.CheckVersion(2, 0);
            Flags = br.ReadUInt32();
            TickLength = br.ReadSingle();
            TickCount = br.ReadUInt16();
            // Padding is kept as read so Write reproduces the same bytes.
            Padding = br.ReadUInt16();
            uint numChannels = br.ReadUInt32();
            uint numPalette = br.ReadUInt32();
            var boneTableRef = StreamPtr.BeginRead(stream);
            var paletteTableRef = StreamPtr.BeginRead(stream);
            var channelsTableRef = StreamPtr.BeginRead(stream);
            var strTableRef = StreamPtr.BeginRead(stream);
            // The bone table pointer is ended straight after the four pointers, with no bone table
            // content read between; Write does the same at the matching spot.
            boneTableRef.End();
            var channelEntryRefs = new StreamPtr[numChannels];
            Channels.Clear();
            // Each channel's StreamPtr is taken before its header is read and ended later, just
            // before its frame data, so headers and frame data can sit in separate parts of the
            // stream.
            for (int i = 0; i < numChannels; i++)
            {
                channelEntryRefs[i] = StreamPtr.BeginRead(stream);
                var entry = new Channel();
                entry.Read(stream);
                Channels.Add(entry);
            }
            channelsTableRef.End();
            // Name lies between the channel table and the string table pointer's target, and
            // SourceAssetName follows that target; both are UTF-8 and zero delimited.
            Name = br.ReadZDString(Encoding.UTF8, ByteOrder.LittleEndian);
            strTableRef.End();
            SourceAssetName = br.ReadZDString(Encoding.UTF8, ByteOrder.LittleEndian);
            paletteTableRef.End();
            // The palette holds numPalette single-precision floats read back to back.
            F1Palette = new float[numPalette];
            for (int i = 0; i < numPalette; i++)
            {
                F1Palette[i] = br.ReadSingle();
            }
            for (int i = 0; i < numChannels; i++)
            {
                channelEntryRefs[i].End();
                long frameDataSize;
                // Frame data has no stored length: channel i takes the bytes up to the offset
                // recorded in channel i+1's pointer, and the last channel takes the rest of the
                // stream. For example, with the stream at 200 and the next offset at 260, 60 bytes
                // are read.
                if (i < numChannels - 1)
                {
                    frameDataSize = channelEntryRefs[i + 1].AbsoluteOffset() - stream.Position;
                }
                else
                {
                    frameDataSize = stream.Length - stream.Position;
                }
                Channels[i].FrameData = br.ReadBytes((int)frameDataSize);
            }
        }

        public override void Write(Stream stream)
        {
            BinaryStreamWrapper bw = new BinaryStreamWrapper(stream);
            bw.Write(Encoding.ASCII.GetBytes(_S3Clip_));
            bw.Write(Version);
            bw.Write(Flags);
            bw.Write(TickLength);
            bw.Write(TickCount);
            bw.Write(Padding);
            // Counts come from the current collections, so the header counts match the data
            // written below.
            var numChannels = (uint)Channels.Count;
            var numPalette = (uint)F1Palette.Length;
            bw.Write(numChannels);
            bw.Write(numPalette);
            var boneTableRef = StreamPtr.BeginWrite(stream);
            var paletteTableRef = StreamPtr.BeginWrite(stream);
            var channelsTableRef = StreamPtr.BeginWrite(stream);
            var strTableRef = StreamPtr.BeginWrite(stream);
            boneTableRef.End();
            // One pointer per channel, ended just before that channel's frame data below,
            // mirroring Read.
            var channelEntryRefs = new StreamPtr[Channels.Count];
            for (int i = 0; i < Channels.Count; i++)
            {
                channelEntryRefs[i] = StreamPtr.BeginWrite(stream);
                Channels[i].Write(stream);
            }
            channelsTableRef.End();
            bw.WriteString(Name, StringType.ZeroDelimited);
            strTableRef.End();
            bw.WriteString(SourceAssetName, StringType.ZeroDelimited);
            paletteTableRef.End();
            foreach (var entry in F1Palette)
            {
                bw.Write(entry);
            }
            for (int i = 0; i < Channels.Count; i++)
            {
                channelEntryRefs[i].End();
                // FrameData is written as raw bytes with no length; Read recovers each size from
                // the next channel's offset or the stream end.
                bw.Write(Channels[i].FrameData);
            }
        }
    }
}
