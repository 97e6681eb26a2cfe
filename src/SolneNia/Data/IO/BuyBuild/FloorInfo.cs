/*
 * Reads and writes one floor block as three parts in a fixed order: a counted list of FloorPoint
 * records, a resource key stored in ITG order, and a counted list of build item definitions. Read
 * appends to the lists already held, so a fresh instance is expected for each read. Each nested
 * FloorPoint is a flat record of five numeric fields read and written in declaration order.
 * Setters skip equal values and otherwise set IsChanged and raise a change notification.
 */
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Data.IO.World.Architecture;

namespace SolneNia.Data.IO.BuyBuild
{
    public class FloorInfo : Serializable
    {
        private List<FloorPoint> _points = new List<FloorPoint>();
        private IResourceKey _floorKey = new ResourceKey();
        private List<BuildItemDefinition> _floorItemDefinitions = new List<BuildItemDefinition>();

        public List<FloorPoint> Points
        {
            get => _points;
            set
            {
                // List does not override Equals, so this is a reference check: assigning a
                // different list with the same contents still marks the object changed, while
                // adding to the current list marks nothing.
                if (Equals(_points, value))
                    return;

                _points = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public IResourceKey FloorKey
        {
            get => _floorKey;
            set
            {
                if (Equals(_floorKey, value))
                    return;

                _floorKey = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public List<BuildItemDefinition> FloorItemDefinitions
        {
            get => _floorItemDefinitions;
            set
            {
                if (Equals(_floorItemDefinitions, value))
                    return;

                _floorItemDefinitions = value;

                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);

            // The count is signed; zero or a negative value reads no points and leaves Points as
            // it was.
            var count = r.ReadInt32();
            for (var i = 0; i < count; i++)
            {
                var point = new FloorPoint();
                // The point reads from the same stream, so its bytes are consumed here, before the
                // key below is read.
                point.Read(stream);
                Points.Add(point);
            }

            // The key is filled in place, so the FloorKey setter does not run and IsChanged is not
            // raised by this step.
            r.ReadITG(FloorKey);

            count = r.ReadInt32();
            for (var i = 0; i < count; i++)
            {
                var d = new BuildItemDefinition();
                d.Read(stream);
                FloorItemDefinitions.Add(d);
            }
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);

            // The count comes from the current list size, so Read on this output yields a list of
            // the same length.
            w.Write(Points.Count);
            foreach (var p in Points)
                p.Write(stream);

            // Same ITG order as Read; mixing it with a TGI write would misplace the key's fields.
            w.WriteITG(FloorKey);

            w.Write(FloorItemDefinitions.Count);
            foreach (var d in FloorItemDefinitions)
                d.Write(stream);
        }

        /// <summary>
        /// Fixed-layout point record; its Read runs through the setters, so any field read as
        /// non-zero sets IsChanged.
        /// </summary>
        public class FloorPoint : Serializable
        {
            private byte _x;
            private byte _y;
            private ushort _s1;
            private uint _floorDefinitionIndex;
            private byte _b1;

            public byte X
            {
                get => _x;
                set
                {
                    if (_x == value)
                        return;

                    _x = value;

                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            public byte Y
            {
                get => _y;
                set
                {
                    if (_y == value)
                        return;

                    _y = value;

                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            public ushort S1
            {
                get => _s1;
                set
                {
                    if (_s1 == value)
                        return;

                    _s1 = value;

                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            public uint FloorDefinitionIndex
            {
                get => _floorDefinitionIndex;
                set
                {
                    if (_floorDefinitionIndex == value)
                        return;

                    _floorDefinitionIndex = value;

                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            public byte B1
            {
                get => _b1;
                set
                {
                    if (_b1 == value)
                        return;

                    _b1 = value;

                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            /// <summary>
            /// The byte order is X, Y, S1, FloorDefinitionIndex, B1, and Write emits the fields in
            /// exactly this sequence.
            /// </summary>
            public override void Read(Stream stream)
            {
                var r = new BinaryStreamWrapper(stream);

                X = r.ReadByte();
                Y = r.ReadByte();
                S1 = r.ReadUInt16();
                FloorDefinitionIndex = r.ReadUInt32();
                B1 = r.ReadByte();
            }

            public override void Write(Stream stream)
            {
                var w = new BinaryStreamWrapper(stream);

                w.Write(X);
                w.Write(Y);
                w.Write(S1);
                w.Write(FloorDefinitionIndex);
                w.Write(B1);
            }

            /// <summary>
            /// Renders fields in hex, for example X=3, Y=10, S1=1, FloorDefinitionIndex=2, B1=0
            /// gives "(03,0A)-0001-00000002-00".
            /// </summary>
            public override string ToString() =>
                $"({X:X2},{Y:X2})-{S1:X4}-{FloorDefinitionIndex:X8}-{B1:X2}";
        }
    }
}
