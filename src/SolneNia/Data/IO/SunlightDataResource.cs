/*
 * Serializes color timeline data in two shapes: a single WorldTimelineColor that does all the
 * stream work itself, and a versioned list of them. In the list form the version is read first and
 * checked by CheckVersion before any timeline is parsed. Each timeline is then built with the
 * owning resource passed in and reads straight from the shared stream after the count, and Write
 * mirrors that order.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.IO;

namespace SolneNia.Data.IO
{
    public class ColorTimelineDataResource : PackedResource
    {
        public static uint Type = 0xFD57A8D7;

        public ColorTimelineDataResource() : this(new ResourceKey(Type)) { }

        private WorldTimelineColor _Data = new WorldTimelineColor();

        public ColorTimelineDataResource(IResourceKey key) : base(key)
        {
        }

        public WorldTimelineColor Data
        {
            get => _Data;
            set
            {
                if (!Equals(_Data, value))
                {
                    _Data = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Data));
                }
            }
        }

        public override void Read(Stream stream)
        {
            // Reads into the existing Data instance rather than assigning a new one, so the Data
            // setter is not involved.
            Data.Read(stream);
        }

        public override void Write(Stream stream)
        {
            Data.Write(stream);
        }
    }

    public class WorldTimelineColorResource : PackedResource, IVersionResource
    {
        public static uint Type = 0x19301120;

        private List<WorldTimelineColor> _Timelines;
        private uint _Version;

        public List<WorldTimelineColor> Timelines
        {
            get => _Timelines;
            set
            {
                if (!Equals(_Timelines, value))
                {
                    _Timelines = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Timelines));
                }
            }
        }

        public WorldTimelineColorResource(IResourceKey key) : base(key)
        {
            this.Timelines = new List<WorldTimelineColor>();
        }

        public WorldTimelineColorResource() : this(new ResourceKey(Type)) { }

        public uint Version
        {
            get => _Version;
            set
            {
                if(_Version != value)
                {
                    _Version = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Version));
                }
            }
        }

        public override void Read(Stream stream)
        {
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);
            Version = reader.ReadUInt32();
            // Version is assigned first because CheckVersion takes no version argument and works
            // from this resource's state.
            this.CheckVersion(14, 0);
            // Clearing makes a repeated Read replace the timelines instead of appending to them.
            Timelines.Clear();
            int count = reader.ReadInt32();
            for (int i = 0; i < count; ++i)
            {
                // Each timeline receives this resource, which is the difference from the
                // standalone WorldTimelineColor held by ColorTimelineDataResource.
                WorldTimelineColor timeline = new WorldTimelineColor(this);
                timeline.Read(stream);
                Timelines.Add(timeline);
            }
        }

        public override void Write(Stream stream)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            writer.Write(Version);
            // The count is written as an int, matching ReadInt32 in Read.
            writer.Write(Timelines.Count);
            foreach(WorldTimelineColor timeline in Timelines)
            {
                timeline.Write(stream);
            }
        }
    }
}
