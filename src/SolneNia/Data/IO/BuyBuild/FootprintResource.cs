/*
 * Holds a footprint resource in one of two forms, selected by whether TemplateKey.Type is nonzero.
 * The linked form points at a template footprint and stores only per-polygon minimum and maximum
 * heights, matched to template polygons by NameHash. The standard form stores object and routing
 * polygons plus an overall height range. ReadData and WriteData branch on the same key test, so
 * each form serializes only its own fields. Unlink resolves the template through an
 * IResourceProvider and turns a linked footprint into a standard one. AdjustHeight fits heights to
 * a model's first LOD, and AutoFooty unlinks before reshaping polygons flagged Placement into
 * rectangles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Numerics;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// Uses the same data layout as its base class and differs only in the type value placed in the
    /// key by its parameterless constructor.
    /// </summary>
    public class Footprint3Resource : FootprintResource
    {
        public static uint Type = 0xB734E44F;

        public Footprint3Resource()
            : this(new ResourceKey(Type))
        {
        }

        public Footprint3Resource(IResourceKey key)
            : base(key)
        {
        }
    }

    /// <summary>
    /// Like Footprint3Resource, this type reuses the base layout and only supplies a different
    /// default type value.
    /// </summary>
    public class WorldLandingStripResource : FootprintResource
    {
        public static uint Type = 0x4F726BBE;

        public WorldLandingStripResource()
            : this(new ResourceKey(Type))
        {
        }

        public WorldLandingStripResource(IResourceKey key)
            : base(key)
        {
        }
    }

    public class FootprintResource : LinkedResource, IVersionResource
    {
        public static uint Type = 0xD382BF57;

        public FootprintResource(IResourceKey key)
            : base(key)
        {
        }

        public FootprintResource()
           : this(new ResourceKey(Type))
        {
        }

        uint _version;
        public uint Version { get => _version; set { if (_version == value) return; _version = value; IsChanged = true; OnPropertyChanged(nameof(Version)); } }

        /// <summary>
        /// A nonzero Type marks the resource as linked. Unlink zeroes the fields of this same
        /// object in place, which does not pass through the TemplateKey setter.
        /// </summary>
        ResourceKey _templateKey = new ResourceKey();

        /// <summary>
        /// The setter also raises a change for Linked, because Linked is computed from this key.
        /// </summary>
        [Category("Linked Footprint")]
        [Description("Only used when TemplateKey is provided.")]
        public ResourceKey TemplateKey { get => _templateKey; set { if (object.Equals(_templateKey, value)) return; _templateKey = value; IsChanged = true; OnPropertyChanged(nameof(Linked)); OnPropertyChanged(nameof(TemplateKey)); } }

        /// <summary>
        /// Entries are matched to template polygons by NameHash. If several entries share a hash,
        /// Unlink uses the first one.
        /// </summary>
        List<PolygonHeightOverride> _minHeightOverride = new List<PolygonHeightOverride>();

        [Category("Linked Footprint")]
        [Description("Only used when TemplateKey is provided.")]
        public List<PolygonHeightOverride> MinHeightOverride { get => _minHeightOverride; set { if (object.Equals(_minHeightOverride, value)) return; _minHeightOverride = value; IsChanged = true; OnPropertyChanged(nameof(MinHeightOverride)); } }

        List<PolygonHeightOverride> _maxHeightOverride = new List<PolygonHeightOverride>();

        [Category("Linked Footprint")]
        [Description("Only used when TemplateKey is provided.")]
        public List<PolygonHeightOverride> MaxHeightOverride { get => _maxHeightOverride; set { if (object.Equals(_maxHeightOverride, value)) return; _maxHeightOverride = value; IsChanged = true; OnPropertyChanged(nameof(MaxHeightOverride)); } }

        private List<FootprintPolygon> _objectPolygons = new List<FootprintPolygon>();

        [Category("Standard Footprint")]
        [Description("Unused when TemplateKey is provided.")]
        public List<FootprintPolygon> ObjectPolygons { get => _objectPolygons; set { if (object.Equals(_objectPolygons, value)) return; _objectPolygons = value; IsChanged = true; OnPropertyChanged(nameof(ObjectPolygons)); } }

        private List<FootprintPolygon> _routingPolygons = new List<FootprintPolygon>();

        [Category("Standard Footprint")]
        [Description("Unused when TemplateKey is provided.")]
        public List<FootprintPolygon> RoutingPolygons { get => _routingPolygons; set { if (object.Equals(_routingPolygons, value)) return; _routingPolygons = value; IsChanged = true; OnPropertyChanged(nameof(RoutingPolygons)); } }

        /// <summary>
        /// For a linked resource, ReadData sets this to 0, and Unlink replaces it only when maximum
        /// overrides exist.
        /// </summary>
        float _maxHeight;

        [Category("Standard Footprint")]
        [Description("Unused when TemplateKey is provided.")]
        public float MaxHeight { get => _maxHeight; set { if (_maxHeight == value) return; _maxHeight = value; IsChanged = true; OnPropertyChanged(nameof(MaxHeight)); } }

        float _minHeight;

        [Category("Standard Footprint")]
        [Description("Unused when TemplateKey is provided.")]
        public float MinHeight { get => _minHeight; set { if (_minHeight == value) return; _minHeight = value; IsChanged = true; OnPropertyChanged(nameof(MinHeight)); } }

        protected override string Tag => "FTPT";

        /// <summary>
        /// Writes the tag and version, then the key as a 64-bit instance followed by type and
        /// group, then the body of only one form.
        /// </summary>
        public override void WriteData(Stream stream, IReferenceList references)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            WriteTag(stream);

            writer.Write(Version);
            writer.Write(TemplateKey.Instance);
            writer.Write(TemplateKey.Type);
            writer.Write(TemplateKey.Group);
            // This must be the same test that ReadData uses. A linked resource writes no polygons
            // or heights, so any values left in those properties are not saved.
            if (TemplateKey.Type != 0)
            {
                writer.Write((byte)MinHeightOverride.Count);
                foreach (var point in MinHeightOverride)
                    point.Write(stream);

                writer.Write((byte)MaxHeightOverride.Count);
                foreach (var point in MaxHeightOverride)
                    point.Write(stream);
            }
            else
            {
                writer.Write((byte)ObjectPolygons.Count);
                foreach (var poly in ObjectPolygons)
                    poly.Write(stream);

                writer.Write((byte)RoutingPolygons.Count);
                foreach (var poly in RoutingPolygons)
                    poly.Write(stream);

                writer.Write(MaxHeight);
                writer.Write(MinHeight);
            }
        }

        /// <summary>
        /// The lists are cleared first so that reading into an object already in use replaces its
        /// contents instead of appending to them.
        /// </summary>
        public override void ReadData(Stream stream, IReferenceList references)
        {
            MinHeightOverride.Clear();
            MaxHeightOverride.Clear();
            ObjectPolygons.Clear();
            RoutingPolygons.Clear();

            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);
            ReadTag(stream);
            Version = reader.ReadUInt32();
            // The version is checked before any body data is parsed.
            this.CheckVersion(12, 0);

            // The key is replaced through the setter, so listeners of TemplateKey and Linked are
            // notified before its fields are filled in.
            TemplateKey = new ResourceKey();
            TemplateKey.Instance = reader.ReadUInt64();
            TemplateKey.Type = reader.ReadUInt32();
            TemplateKey.Group = reader.ReadUInt32();
            if (TemplateKey.Type != 0)
            {
                byte overrideCnt = reader.ReadByte();
                for (int j = 0; j < overrideCnt; j++)
                {
                    PolygonHeightOverride ovr = new PolygonHeightOverride();
                    ovr.Read(stream);
                    MinHeightOverride.Add(ovr);
                }

                overrideCnt = reader.ReadByte();
                for (int j = 0; j < overrideCnt; j++)
                {
                    PolygonHeightOverride ovr = new PolygonHeightOverride();
                    ovr.Read(stream);
                    MaxHeightOverride.Add(ovr);
                }

                // The linked form stores no overall heights, so both are reset instead of keeping
                // stale values.
                MaxHeight = 0;
                MinHeight = 0;
                return;
            }

            byte polyCount = reader.ReadByte();
            for (int i = 0; i < polyCount; i++)
            {
                FootprintPolygon poly = new FootprintPolygon();
                poly.Read(stream);
                ObjectPolygons.Add(poly);
            }

            polyCount = reader.ReadByte();
            for (int i = 0; i < polyCount; i++)
            {
                FootprintPolygon poly = new FootprintPolygon();
                poly.Read(stream);
                RoutingPolygons.Add(poly);
            }

            // The maximum is read before the minimum, in the same order WriteData uses.
            MaxHeight = reader.ReadFloat();
            MinHeight = reader.ReadFloat();
        }

        /// <summary>
        /// Keeps the polygon's own height range, Y, and takes only the X and Z extents from bounds.
        /// It then replaces the points with the four corners of that rectangle. For example, X from
        /// -1 to 1 and Z from -2 to 2 give the points (-1,-2), (-1,2), (1,2), (1,-2).
        /// </summary>
        public void SetupAutoPolygon(BoundingBox bounds, FootprintPolygon poly)
        {
            poly.Bounds.Min = new Vector3(bounds.Min.X, poly.Bounds.Min.Y, bounds.Min.Z);
            poly.Bounds.Max = new Vector3(bounds.Max.X, poly.Bounds.Max.Y, bounds.Max.Z);

            poly.PointList.Clear();
            poly.PointList.Add(new FootprintPoint { X = poly.Bounds.Min.X, Y = poly.Bounds.Min.Z });
            poly.PointList.Add(new FootprintPoint { X = poly.Bounds.Min.X, Y = poly.Bounds.Max.Z });
            poly.PointList.Add(new FootprintPoint { X = poly.Bounds.Max.X, Y = poly.Bounds.Max.Z });
            poly.PointList.Add(new FootprintPoint { X = poly.Bounds.Max.X, Y = poly.Bounds.Min.Z });
        }

        [Browsable(false)]
        public bool Linked => TemplateKey.Type != 0;

        /// <summary>
        /// The template is looked up and a missing template throws before anything is changed, so
        /// on that failure the resource keeps its linked state. Each template polygon is copied,
        /// and its Y range is replaced by any override with the same NameHash. Afterwards the
        /// overall MaxHeight becomes the largest maximum override and MinHeight the smallest
        /// minimum override. For example, maximum overrides of 2.5 and 3 give MaxHeight 3. When a
        /// list has no overrides, the matching overall height is left as it was.
        /// </summary>
        public void Unlink(IResourceProvider resources)
        {
            if (Linked)
            {
                var linked = resources.Find(TemplateKey);
                if (linked == null)
                    throw new Exception($"Unable to find template footprint: {TemplateKey}");

                TemplateKey.Type = 0;
                TemplateKey.Group = 0;
                TemplateKey.Instance = 0;

                // The template data was resolved from the lookup above, so clearing the key just
                // before this does not affect it.
                var lnkfoot = linked.Data<FootprintResource>();

                ObjectPolygons.Clear();
                foreach (var poly in lnkfoot.ObjectPolygons)
                {
                    var npoly = poly.Copy();

                    // When no override matches, FirstOrDefault gives null and the ?? keeps the
                    // template polygon's own height.
                    var minHeightOverride = MinHeightOverride.Where(x => x.NameHash == npoly.NameHash).FirstOrDefault();
                    var maxHeightOverride = MaxHeightOverride.Where(x => x.NameHash == npoly.NameHash).FirstOrDefault();

                    npoly.Bounds.Min = new Vector3(npoly.Bounds.Min.X, minHeightOverride?.Height ?? npoly.Bounds.Min.Y, npoly.Bounds.Min.Z);
                    npoly.Bounds.Max = new Vector3(npoly.Bounds.Max.X, maxHeightOverride?.Height ?? npoly.Bounds.Max.Y, npoly.Bounds.Max.Z);

                    ObjectPolygons.Add(npoly);
                }

                RoutingPolygons.Clear();
                foreach (var poly in lnkfoot.RoutingPolygons)
                {
                    var npoly = poly.Copy();

                    var minHeightOverride = MinHeightOverride.Where(x => x.NameHash == npoly.NameHash).FirstOrDefault();
                    var maxHeightOverride = MaxHeightOverride.Where(x => x.NameHash == npoly.NameHash).FirstOrDefault();

                    npoly.Bounds.Min = new Vector3(npoly.Bounds.Min.X, minHeightOverride?.Height ?? npoly.Bounds.Min.Y, npoly.Bounds.Min.Z);
                    npoly.Bounds.Max = new Vector3(npoly.Bounds.Max.X, maxHeightOverride?.Height ?? npoly.Bounds.Max.Y, npoly.Bounds.Max.Z);

                    RoutingPolygons.Add(npoly);
                }

                // The overrides are cleared once they have been folded in, since a standard
                // footprint does not use them.
                if (MaxHeightOverride.Any())
                {
                    MaxHeight = MaxHeightOverride.Select(x => x.Height).Max();
                    MaxHeightOverride.Clear();
                }

                if (MinHeightOverride.Any())
                {
                    MinHeight = MinHeightOverride.Select(x => x.Height).Min();
                    MinHeightOverride.Clear();
                }
            }
        }

        /// <summary>
        /// Only the first LOD is measured. If the LOD's model reference already holds a ModelLOD it
        /// is used directly; otherwise it is looked up by key. A model with no LODs gives a fresh,
        /// default BoundingBox.
        /// </summary>
        public BoundingBox GetRealBounds(IResourceProvider resources, Model model)
        {
            var lod = model.Lods.FirstOrDefault();
            if (lod != null)
            {
                var mlod = lod.Model.Resource as ModelLOD ?? resources.Find(lod.Model.Resource.Key).Data<ModelLOD>();
                return mlod.CalculateBounds();
            }
            return new BoundingBox();
        }

        /// <summary>
        /// For a linked resource, the overrides are rebuilt from scratch against the template's
        /// object polygons. An entry is added only where the model height differs from the template
        /// height by more than 0.0001; for example, a template Max.Y of 1.0 against a model's
        /// 1.00005 adds nothing. Routing polygons are not examined in that branch. For a standard
        /// resource, the overall heights are set, and each object polygon's Y range is set while
        /// its X and Z are kept.
        /// </summary>
        public void AdjustHeight(IResourceProvider resources, Model model)
        {
            var bounds = GetRealBounds(resources, model);

            if (Linked)
            {
                var linked = resources.Find(TemplateKey);
                if (linked == null)
                    throw new Exception($"Unable to find template footprint: {TemplateKey}");

                var lnkfoot = linked.Data<FootprintResource>();

                MinHeightOverride.Clear();
                MaxHeightOverride.Clear();

                double dif = 0.0001;

                foreach (var poly in lnkfoot.ObjectPolygons)
                {
                    if (Math.Abs(bounds.Min.Y - poly.Bounds.Min.Y) > dif)
                        MinHeightOverride.Add(new PolygonHeightOverride { Height = bounds.Min.Y, NameHash = poly.NameHash });

                    if (Math.Abs(bounds.Max.Y - poly.Bounds.Max.Y) > dif)
                        MaxHeightOverride.Add(new PolygonHeightOverride { Height = bounds.Max.Y, NameHash = poly.NameHash });
                }
            }
            else
            {
                MaxHeight = bounds.Max.Y;
                MinHeight = bounds.Min.Y;

                foreach (var poly in ObjectPolygons)
                {
                    poly.Bounds.Max = new Vector3(poly.Bounds.Max.X, bounds.Max.Y, poly.Bounds.Max.Z);
                    poly.Bounds.Min = new Vector3(poly.Bounds.Min.X, bounds.Min.Y, poly.Bounds.Min.Z);
                }
            }
        }

        /// <summary>
        /// Unlinking first turns a linked footprint into standard polygons that can be reshaped; if
        /// the template is missing, Unlink throws before any polygon is touched. Only polygons
        /// whose Placement flag is set are rebuilt, in both lists, and each keeps its own height
        /// range.
        /// </summary>
        public void AutoFooty(IResourceProvider resources, BoundingBox bounds)
        {
            if (Linked)
                Unlink(resources);

            foreach (var poly in ObjectPolygons)
            {
                if (poly.Flags.Placement)
                    SetupAutoPolygon(bounds, poly);
            }

            foreach (var poly in RoutingPolygons)
            {
                if (poly.Flags.Placement)
                    SetupAutoPolygon(bounds, poly);
            }
        }
    }
}
