/*
 * Reads, writes and edits a mesh resource tagged GEOM. The resource holds a version, an optional
 * size-prefixed material block, vertices laid out by a VertexFormat, 16-bit triangle indices, UV
 * and vertex stitch records, slot ray intersections and bone hashes, plus a tgi key list whose
 * offset marks where the bone data ends. ReadData and WriteData walk that layout in the same
 * order, so a field added to one must go in at the same spot in the other. The property setters
 * mark the resource changed and raise notifications, including for the derived views
 * VertexColorSummary and RenderableMeshes. The editing methods rebuild UV stitches from shared
 * positions, fill slot ray hashes and targets from a rig found through a CAS part, and restamp or
 * rescale the first vertex colour.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text.Json.Serialization;
using System.Windows.Input;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;
using SolneNia.Logging;

namespace SolneNia.Data.IO.CAS
{
    public partial class GeometryResource : LinkedResource, IMesh, IVersionResource
    {
        /// <summary>
        /// Format versions known to this class. kPetsPatch, 14, is the default for new resources
        /// and the cut-off that UpdateSlotRayHashes checks.
        /// </summary>
        public static class Versions
        {
            public const uint kPetsPatch = 0x0000000e;
        }

        /// <summary>
        /// Public lookup from a bone ordinal, keys 0 to 164, to its rig bone name. It is a mutable
        /// static shared by every instance, so an edit to it is seen by all of them.
        /// </summary>
        public static Dictionary<int, string> BoneNames = new Dictionary<int, string>
        {
            { 0, "b__ROOT__" },
            { 1, "b__ROOT_bind__" },
            { 2, "b__Spine0__" },
            { 3, "b__Spine1__" },
            { 4, "b__Spine2__" },
            { 5, "b__Neck__" },
            { 6, "b__Head__" },
            { 7, "b__CAS_Glasses__" },
            { 8, "b__L_Cheek__" },
            { 9, "b__L_Squint__" },
            { 10, "b__CAS_L_EyeArea__" },
            { 11, "b__L_InBrow__" },
            { 12, "b__L_MidBrow__" },
            { 13, "b__L_OutBrow__" },
            { 14, "b__CAS_L_EyeScale__" },
            { 15, "b__L_LoLid__" },
            { 16, "b__L_UpLid__" },
            { 17, "b__L_Eye__" },
            { 18, "b__R_Cheek__" },
            { 19, "b__R_Squint__" },
            { 20, "b__CAS_R_EyeArea__" },
            { 21, "b__R_InBrow__" },
            { 22, "b__R_MidBrow__" },
            { 23, "b__R_OutBrow__" },
            { 24, "b__CAS_R_EyeScale__" },
            { 25, "b__R_LoLid__" },
            { 26, "b__R_UpLid__" },
            { 27, "b__R_Eye__" },
            { 28, "b__CAS_NoseArea__" },
            { 29, "b__CAS_NoseTip__" },
            { 30, "b__CAS_NoseBridge__" },
            { 31, "b__CAS_L_Nostril__" },
            { 32, "b__CAS_R_Nostril__" },
            { 33, "b__CAS_UpperMouthArea__" },
            { 34, "b__L_Mouth__" },
            { 35, "b__L_UpLip__" },
            { 36, "b__R_Mouth__" },
            { 37, "b__R_UpLip__" },
            { 38, "b__UpLip__" },
            { 39, "b__mouth_slot" },
            { 40, "b__Jaw__" },
            { 41, "b__CAS_LowerMouthArea__" },
            { 42, "b__LoLip__" },
            { 43, "b__L_LoLip__" },
            { 44, "b__R_LoLip__" },
            { 45, "b__CAS_JawComp__" },
            { 46, "b__CAS_Chin__" },
            { 47, "b__L_Earring_slot" },
            { 48, "b__R_Earring_slot" },
            { 49, "b__Neck_slot" },
            { 50, "b__backNeck_slot" },
            { 51, "b__L_chestTarget_slot" },
            { 52, "b__L_shoulderbladeTarget_slot" },
            { 53, "b__R_chestTarget_slot" },
            { 54, "b__R_shoulderbladeTarget_slot" },
            { 55, "b__R_Clavicle__" },
            { 56, "b__R_ShoulderTarget_slot" },
            { 57, "b__R_UpperArm__" },
            { 58, "b__R_Forearm__" },
            { 59, "b__R_ForearmTwist__" },
            { 60, "b__R_Bracelet_slot" },
            { 61, "b__R_Hand__" },
            { 62, "b__R_Stigmata" },
            { 63, "b__R_Thumb0__" },
            { 64, "b__R_Thumb1__" },
            { 65, "b__R_Thumb2__" },
            { 66, "b__R_Pinky0__" },
            { 67, "b__R_Pinky1__" },
            { 68, "b__R_Pinky2__" },
            { 69, "b__R_Ring0__" },
            { 70, "b__R_Ring1__" },
            { 71, "b__R_Ring2__" },
            { 72, "b__R_Ring_slot" },
            { 73, "b__R_Mid0__" },
            { 74, "b__R_Mid1__" },
            { 75, "b__R_Mid2__" },
            { 76, "b__R_Index0__" },
            { 77, "b__R_Index1__" },
            { 78, "b__R_Index2__" },
            { 79, "b__R_ForearmTarget_slot" },
            { 80, "b__R_Elbow__" },
            { 81, "b__R_ShoulderTwist__" },
            { 82, "b__R_outShortSleeve_slot" },
            { 83, "b__L_Clavicle__" },
            { 84, "b__L_UpperArm__" },
            { 85, "b__L_Forearm__" },
            { 86, "b__L_ForearmTwist__" },
            { 87, "b__L_Bracelet_slot" },
            { 88, "b__L_Hand__" },
            { 89, "b__L_Stigmata" },
            { 90, "b__L_Thumb0__" },
            { 91, "b__L_Thumb1__" },
            { 92, "b__L_Thumb2__" },
            { 93, "b__L_Index0__" },
            { 94, "b__L_Index1__" },
            { 95, "b__L_Index2__" },
            { 96, "b__L_Mid0__" },
            { 97, "b__L_Mid1__" },
            { 98, "b__L_Mid2__" },
            { 99, "b__L_Ring0__" },
            { 100, "b__L_Ring1__" },
            { 101, "b__L_Ring2__" },
            { 102, "b__L_Ring_slot" },
            { 103, "b__L_Pinky0__" },
            { 104, "b__L_Pinky1__" },
            { 105, "b__L_Pinky2__" },
            { 106, "b__L_ForearmTarget_slot" },
            { 107, "b__L_Elbow__" },
            { 108, "b__L_ShoulderTwist__" },
            { 109, "b__L_outShortSleeve_slot" },
            { 110, "b__L_ShoulderTarget_slot" },
            { 111, "b__R_ArmExportPole__" },
            { 112, "b__L_ArmExportPole__" },
            { 113, "b__R_HandDangle_slot" },
            { 114, "b__L_HandDangle_slot" },
            { 115, "b__CAS_L_Breast__" },
            { 116, "b__L_breastTarget_slot" },
            { 117, "b__L_frontTorsoTarget_slot" },
            { 118, "b__L_sideBackTorsoTarget_slot" },
            { 119, "b__CAS_R_Breast__" },
            { 120, "b__R_breastTarget_slot" },
            { 121, "b__R_frontTorsoTarget_slot" },
            { 122, "b__R_sideBackTorsoTarget_slot" },
            { 123, "b__R_BackTarget_slot" },
            { 124, "b__L_BackTarget_slot" },
            { 125, "b__Carry__" },
            { 126, "b__R_carry_slot" },
            { 127, "b__L_carry_slot" },
            { 128, "b__L_backBellyTarget_slot" },
            { 129, "b__L_BellyTarget_slot" },
            { 130, "b__L_frontBellyTarget_slot" },
            { 131, "b__R_backBellyTarget_slot" },
            { 132, "b__R_BellyTarget_slot" },
            { 133, "b__R_frontBellyTarget_slot" },
            { 134, "b__L_lowBackTarget_slot" },
            { 135, "b__R_lowBackTarget_slot" },
            { 136, "b__Pelvis__" },
            { 137, "b__L_Thigh__" },
            { 138, "b__L_Calf__" },
            { 139, "b__L_Foot__" },
            { 140, "b__L_Toe__" },
            { 141, "b__L_frontCalfTarget_slot" },
            { 142, "b__L_inCalfTarget_slot" },
            { 143, "b__L_KneeTarget_slot" },
            { 144, "b__L_Skirt__" },
            { 145, "b__L_ThighTwist__" },
            { 146, "b__L_LegExportPole__" },
            { 147, "b__L_outThighTarget_slot" },
            { 148, "b__L_ThighFrontTarget_slot" },
            { 149, "b__R_Thigh__" },
            { 150, "b__R_Calf__" },
            { 151, "b__R_Foot__" },
            { 152, "b__R_Toe__" },
            { 153, "b__R_frontCalfTarget_slot" },
            { 154, "b__R_inCalfTarget_slot" },
            { 155, "b__R_KneeTarget_slot" },
            { 156, "b__R_Skirt__" },
            { 157, "b__R_ThighTwist__" },
            { 158, "b__R_LegExportPole__" },
            { 159, "b__R_outThighTarget_slot" },
            { 160, "b__R_ThighFrontTarget_slot" },
            { 161, "b__L_ThighTarget_slot" },
            { 162, "b__R_ThighTarget_slot" },
            { 163, "b__R_Prop__" },
            { 164, "b__L_Prop__" }
        };

        /// <summary>
        /// Resource type used by the parameterless constructor to build its key.
        /// </summary>
        public static uint Type = 0x015A1849;

        /// <summary>
        /// Bone names whose hashes fill ValidBoneHashes; the hash array keeps this order, so
        /// position i in one matches position i in the other.
        /// </summary>
        private static string[] ValidBones = new string[]
        {
            "b__ROOT__", "b__ROOT_bind__", "b__Spine0__", "b__Spine1__", "b__Spine2__", "b__Neck__", "b__Head__", "b__CAS_Glasses__",
            "b__L_Cheek__", "b__L_Squint__", "b__CAS_L_EyeArea__", "b__L_InBrow__", "b__L_MidBrow__", "b__L_OutBrow__", "b__CAS_L_EyeScale__",
            "b__L_LoLid__", "b__L_UpLid__", "b__L_Eye__", "b__R_Cheek__", "b__R_Squint__", "b__CAS_R_EyeArea__", "b__R_InBrow__",
            "b__R_MidBrow__", "b__R_OutBrow__", "b__CAS_R_EyeScale__", "b__R_LoLid__", "b__R_UpLid__", "b__R_Eye__", "b__CAS_NoseArea__",
            "b__CAS_NoseTip__", "b__CAS_NoseBridge__", "b__CAS_L_Nostril__", "b__CAS_R_Nostril__", "b__CAS_UpperMouthArea__", "b__L_Mouth__",
            "b__L_UpLip__", "b__R_Mouth__", "b__R_UpLip__", "b__UpLip__", "b__mouth_slot", "b__Jaw__", "b__CAS_LowerMouthArea__", "b__LoLip__",
            "b__L_LoLip__", "b__R_LoLip__", "b__CAS_JawComp__", "b__CAS_Chin__", "b__L_Earring_slot", "b__R_Earring_slot", "b__Neck_slot",
            "b__backNeck_slot", "b__L_chestTarget_slot", "b__L_shoulderbladeTarget_slot", "b__R_chestTarget_slot", "b__R_shoulderbladeTarget_slot",
            "b__R_Clavicle__", "b__R_ShoulderTarget_slot", "b__R_UpperArm__", "b__R_Forearm__", "b__R_ForearmTwist__", "b__R_Bracelet_slot",
            "b__R_Hand__", "b__R_Stigmata", "b__R_Thumb0__", "b__R_Thumb1__", "b__R_Thumb2__", "b__R_Pinky0__", "b__R_Pinky1__", "b__R_Pinky2__",
            "b__R_Ring0__", "b__R_Ring1__", "b__R_Ring2__", "b__R_Ring_slot", "b__R_Mid0__", "b__R_Mid1__", "b__R_Mid2__", "b__R_Index0__",
            "b__R_Index1__", "b__R_Index2__", "b__R_ForearmTarget_slot", "b__R_Elbow__", "b__R_ShoulderTwist__", "b__R_outShortSleeve_slot",
            "b__L_Clavicle__", "b__L_UpperArm__", "b__L_Forearm__", "b__L_ForearmTwist__", "b__L_Bracelet_slot", "b__L_Hand__", "b__L_Stigmata",
            "b__L_Thumb0__", "b__L_Thumb1__", "b__L_Thumb2__", "b__L_Index0__", "b__L_Index1__", "b__L_Index2__", "b__L_Mid0__", "b__L_Mid1__",
            "b__L_Mid2__", "b__L_Ring0__", "b__L_Ring1__", "b__L_Ring2__", "b__L_Ring_slot", "b__L_Pinky0__", "b__L_Pinky1__", "b__L_Pinky2__",
            "b__L_ForearmTarget_slot", "b__L_Elbow__", "b__L_ShoulderTwist__", "b__L_outShortSleeve_slot", "b__L_ShoulderTarget_slot",
            "b__R_ArmExportPole__", "b__L_ArmExportPole__", "b__R_HandDangle_slot", "b__L_HandDangle_slot", "b__CAS_L_Breast__",
            "b__L_breastTarget_slot", "b__L_frontTorsoTarget_slot", "b__L_sideBackTorsoTarget_slot", "b__CAS_R_Breast__", "b__R_breastTarget_slot",
            "b__R_frontTorsoTarget_slot", "b__R_sideBackTorsoTarget_slot", "b__R_BackTarget_slot", "b__L_BackTarget_slot", "b__Carry__",
            "b__R_carry_slot", "b__L_carry_slot", "b__L_backBellyTarget_slot", "b__L_BellyTarget_slot", "b__L_frontBellyTarget_slot",
            "b__R_backBellyTarget_slot", "b__R_BellyTarget_slot", "b__R_frontBellyTarget_slot", "b__L_lowBackTarget_slot", "b__R_lowBackTarget_slot",
            "b__Pelvis__", "b__L_Thigh__", "b__L_Calf__", "b__L_Foot__", "b__L_Toe__", "b__L_frontCalfTarget_slot", "b__L_inCalfTarget_slot",
            "b__L_KneeTarget_slot", "b__L_Skirt__", "b__L_ThighTwist__", "b__L_LegExportPole__", "b__L_outThighTarget_slot",
            "b__L_ThighFrontTarget_slot", "b__R_Thigh__", "b__R_Calf__", "b__R_Foot__", "b__R_Toe__", "b__R_frontCalfTarget_slot",
            "b__R_inCalfTarget_slot", "b__R_KneeTarget_slot", "b__R_Skirt__", "b__R_ThighTwist__", "b__R_LegExportPole__",
            "b__R_outThighTarget_slot", "b__R_ThighFrontTarget_slot", "b__L_ThighTarget_slot", "b__R_ThighTarget_slot", "b__R_Prop__", "b__L_Prop__"
        };

        /// <summary>
        /// Computed once, when the type is initialised, with FNV.Hash32. Static initialisers run in
        /// text order, so ValidBones is already filled when this line runs; moving this field above
        /// ValidBones would break that.
        /// </summary>
        private static uint[] ValidBoneHashes = ValidBones.Select((string x) => FNV.Hash32(x)).ToArray();

        /// <summary>
        /// Upper bound of the first colour channel after the pets patch; UpdateVertexPaint rescales
        /// any value above it.
        /// </summary>
        private const float PetsPatchMagicVertexColorNumber = 63f;

        /// <summary>
        /// New resources start at kPetsPatch, so WriteData writes the vertex stitch section, which
        /// needs version 13 or later, unless Version is lowered.
        /// </summary>
        private uint version = Versions.kPetsPatch;

        /// <summary>
        /// Triangle list: every three entries name the vertices of one face, as ClosestFacePoints
        /// reads them. Being ushort, an entry can only address vertices 0 to 65535.
        /// </summary>
        private List<ushort> indices;

        /// <summary>
        /// One entry per vertex. ReadData sets only the members whose usage appears in
        /// vertex_format.
        /// </summary>
        private List<Vertex> vertices;

        /// <summary>
        /// When this is ShaderType.None, no material block is read or written, and material keeps
        /// whatever it held before.
        /// </summary>
        private ShaderType shader;

        private MaterialBlock material;

        private uint merge_group;

        private uint sort_order;

        /// <summary>
        /// Per-vertex layout. ReadData and WriteData both walk its Declarations in order and check
        /// each vertex against its Stride.
        /// </summary>
        private VertexFormat vertex_format;

        /// <summary>
        /// Bone hashes as raw uint values. ReadData reads as many as fit before the key list
        /// offset.
        /// </summary>
        private List<uint> bones;

        private List<UVStitchData> uv_stitches;

        private List<VertexStitchData> vertex_stitches;

        /// <summary>
        /// ReadData passes this resource to the constructor of each entry it builds.
        /// </summary>
        private List<SlotRayIntersectData> slot_ray_intersections;

        [Browsable(false)]
        [JsonIgnore]
        public override bool SynchronizeResourceKey => false;

        protected override LinkAccessLevel RootReferenceType => LinkAccessLevel.Private;

        public GeometryResource()
        	: this(Type)
        {
        }

        /// <summary>
        /// Starts with empty lists and a fresh material and vertex format, so WriteData and the
        /// editing methods can run on a new resource without null checks. shader keeps the enum's
        /// default value.
        /// </summary>
        public GeometryResource(IResourceKey key)
        	: base(key)
        {
            indices = new List<ushort>();
            vertices = new List<Vertex>();
            material = new MaterialBlock();
            vertex_format = new VertexFormat();
            bones = new List<uint>();
            uv_stitches = new List<UVStitchData>();
            vertex_stitches = new List<VertexStitchData>();
            slot_ray_intersections = new List<SlotRayIntersectData>();
        }

        public GeometryResource(uint type)
        	: this(new ResourceKey(type))
        {
        }

        /// <summary>
        /// Like every setter here, it does nothing when the value is unchanged. Otherwise it sets
        /// IsChanged before it raises the notification.
        /// </summary>
        public uint Version
        {
            get
            {
                return version;
            }
            set
            {
                if (!(value == version))
                {
                    version = value;
                    base.IsChanged = true;
                    OnPropertyChanged("Version");
                }
            }
        }

        /// <summary>
        /// For lists, object.Equals compares references, because List&lt;T&gt; does not override
        /// Equals. Assigning a new list with the same items still counts as a change, while editing
        /// the returned list in place raises nothing and leaves IsChanged alone. RenderableMeshes
        /// is notified as well because it is built from these indices.
        /// </summary>
        public List<ushort> Indices
        {
            get
            {
                return indices;
            }
            set
            {
                if (!object.Equals(value, indices))
                {
                    indices = value;
                    base.IsChanged = true;
                    OnPropertyChanged("RenderableMeshes");
                    OnPropertyChanged("Indices");
                }
            }
        }

        /// <summary>
        /// Also notifies VertexColorSummary and RenderableMeshes, since both are computed from the
        /// vertex list.
        /// </summary>
        public List<Vertex> Vertices
        {
            get
            {
                return vertices;
            }
            set
            {
                if (!object.Equals(value, vertices))
                {
                    vertices = value;
                    base.IsChanged = true;
                    OnPropertyChanged("VertexColorSummary");
                    OnPropertyChanged("RenderableMeshes");
                    OnPropertyChanged("Vertices");
                }
            }
        }

        public ShaderType Shader
        {
            get
            {
                return shader;
            }
            set
            {
                if (value != shader)
                {
                    shader = value;
                    base.IsChanged = true;
                    OnPropertyChanged("Shader");
                }
            }
        }

        public MaterialBlock Material
        {
            get
            {
                return material;
            }
            set
            {
                if (!object.Equals(value, material))
                {
                    material = value;
                    base.IsChanged = true;
                    OnPropertyChanged("Material");
                }
            }
        }

        public uint MergeGroup
        {
            get
            {
                return merge_group;
            }
            set
            {
                if (value != merge_group)
                {
                    merge_group = value;
                    base.IsChanged = true;
                    OnPropertyChanged("MergeGroup");
                }
            }
        }

        public uint SortOrder
        {
            get
            {
                return sort_order;
            }
            set
            {
                if (value != sort_order)
                {
                    sort_order = value;
                    base.IsChanged = true;
                    OnPropertyChanged("SortOrder");
                }
            }
        }

        /// <summary>
        /// VertexColorSummary is notified because the Color declarations in the format decide how
        /// many sections the summary has and which colour entry each section reads.
        /// </summary>
        public VertexFormat VertexFormat
        {
            get
            {
                return vertex_format;
            }
            set
            {
                if (!object.Equals(value, vertex_format))
                {
                    vertex_format = value;
                    base.IsChanged = true;
                    OnPropertyChanged("VertexColorSummary");
                    OnPropertyChanged("VertexFormat");
                }
            }
        }

        public List<uint> Bones
        {
            get
            {
                return bones;
            }
            set
            {
                if (!object.Equals(value, bones))
                {
                    bones = value;
                    base.IsChanged = true;
                    OnPropertyChanged("Bones");
                }
            }
        }

        /// <summary>
        /// Here, and in the two stitch and slot ray setters below, IsChanged is set after the
        /// comparison whether or not the value differs. The notification is raised only when the
        /// reference actually changes.
        /// </summary>
        public List<UVStitchData> UvStitches
        {
            get
            {
                return uv_stitches;
            }
            set
            {
                if (!object.Equals(value, uv_stitches))
                {
                    uv_stitches = value;
                    OnPropertyChanged("UvStitches");
                }
                base.IsChanged = true;
            }
        }

        public List<VertexStitchData> VertexStitches
        {
            get
            {
                return vertex_stitches;
            }
            set
            {
                if (!object.Equals(value, vertex_stitches))
                {
                    vertex_stitches = value;
                    OnPropertyChanged("VertexStitches");
                }
                base.IsChanged = true;
            }
        }

        public List<SlotRayIntersectData> SlotRayIntersections
        {
            get
            {
                return slot_ray_intersections;
            }
            set
            {
                if (!object.Equals(value, slot_ray_intersections))
                {
                    slot_ray_intersections = value;
                    OnPropertyChanged("SlotRayIntersections");
                }
                base.IsChanged = true;
            }
        }

        /// <summary>
        /// Tag checked by ReadTag and written by WriteTag before the version.
        /// </summary>
        protected override string Tag => "GEOM";

        /// <summary>
        /// Parses the whole resource in one pass from the stream's current position. Vertex strides
        /// and the bone count are measured with stream.Position, so the stream must support it. A
        /// stride mismatch, an unknown vertex usage or a wrong marker byte throws
        /// InvalidDataException. A material length mismatch, changed material bytes or a wrong bone
        /// count is only logged, and the read goes on.
        /// </summary>
        public override void ReadData(Stream stream, IReferenceList serializer)
        {
            BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
            ReadTag(stream);
            version = binaryStreamWrapper.ReadUInt32();
            this.CheckVersion(Versions.kPetsPatch);
            // The tgi key list is begun right after the version. The material block resolves its
            // references through it, and its offset later marks where the bone hashes end.
            ResourceKeyList resourceKeyList = new ResourceKeyList("tgi");
            resourceKeyList.BeginRead(stream);
            shader = (ShaderType)binaryStreamWrapper.ReadUInt32();
            if (shader != ShaderType.None)
            {
                // The block has a size prefix. It is parsed from its own MemoryStream, so a
                // MaterialBlock that reads fewer or more than materialSize bytes cannot shift the
                // rest of the parse: the outer stream has already moved past exactly materialSize
                // bytes.
                uint materialSize = binaryStreamWrapper.ReadUInt32();
                material = new MaterialBlock();
                byte[] materialBytes = binaryStreamWrapper.ReadBytes((int)materialSize);
                using (MemoryStream materialStream = new MemoryStream(materialBytes))
                {
                    material.Read(materialStream, resourceKeyList);
                }
                // Round-trip check. The parsed material is written back into a scratch key list
                // and compared with the original bytes, which shows whether WriteData would
                // reproduce this block. Each differing byte logs its own message, so one block can
                // log many times.
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    ResourceKeyList checkList = new ResourceKeyList("tgi");
                    material.Write(memoryStream, checkList);
                    if (memoryStream.Position != materialSize)
                    {
                        BRADATOLog.Instance.Log(new InvalidDataException("Geometry resource material block has an invalid length."));
                    }
                    memoryStream.Position = 0L;
                    byte[] rewrittenBytes = memoryStream.ToArray();
                    // Runs up to the stored size or the end of the rewritten array, whichever
                    // comes first. The length check above only logs, it does not stop the
                    // loop.
                    for (long offset = 0L; offset < materialSize && offset < rewrittenBytes.Length; offset++)
                    {
                        if (materialBytes[offset] != rewrittenBytes[offset])
                        {
                            BRADATOLog.Instance.Log(new InvalidDataException("Geometry resource material block has invalid data in the padding bytes."));
                        }
                    }
                }
            }
            // Merge group and sort order are kept as read and written back unchanged.
            merge_group = binaryStreamWrapper.ReadUInt32();
            sort_order = binaryStreamWrapper.ReadUInt32();
            // The vertex count comes before the format, but the vertices themselves follow the
            // format.
            uint count = binaryStreamWrapper.ReadUInt32();
            vertex_format = new VertexFormat();
            vertex_format.Read(stream);
            vertices = new List<Vertex>();
            // Stride is the byte size one vertex must take. Each vertex is checked against it once
            // all its declarations have been read.
            int stride = vertex_format.Stride;
            for (int i = 0; i < count; i++)
            {
                Vertex vertex = new Vertex();
                long position = stream.Position;
                // Declarations are read in the format's order. Color and UV may appear several
                // times and are appended in that order, so Color[0] is the first colour
                // declaration. WriteData and VertexColorSummary both rely on this numbering.
                foreach (VertexDeclaration declaration in vertex_format.Declarations)
                {
                    float[] data = declaration.ReadData(stream);
                    switch (declaration.Usage)
                    {
                    case VertexElementUsage.Position:
                        vertex.Position = data;
                        break;
                    case VertexElementUsage.Normal:
                        vertex.Normal = data;
                        break;
                    case VertexElementUsage.BlendIndex:
                        vertex.BlendIndices = data;
                        break;
                    case VertexElementUsage.BlendWeight:
                        vertex.BlendWeights = data;
                        break;
                    case VertexElementUsage.Tangent:
                        vertex.Tangents = data;
                        break;
                    case VertexElementUsage.Color:
                    {
                        float[] color = data;
                        if (vertex.Color == null)
                        {
                            vertex.Color = new List<float[]>();
                        }
                        vertex.Color.Add(color);
                        break;
                    }
                    case VertexElementUsage.UV:
                    {
                        float[] uv = data;
                        if (vertex.UV == null)
                        {
                            vertex.UV = new List<float[]>();
                        }
                        vertex.UV.Add(uv);
                        break;
                    }
                    case VertexElementUsage.Index:
                        vertex.Index = data;
                        break;
                    // Any other usage has no member in Vertex, so the whole read fails.
                    default:
                        throw new InvalidDataException();
                    }
                }
                // Example: if the declarations read 12, 12 and 8 bytes, Stride must be 32; any
                // other value fails here on the first vertex.
                if (stream.Position - position != stride)
                {
                    throw new InvalidDataException("Invalid vertex stride");
                }
                vertices.Add(vertex);
            }
            // This uint is skipped; WriteData always writes 1 here.
            binaryStreamWrapper.ReadUInt32();
            // The byte must equal 2, the value WriteData writes; anything else stops the read.
            if (binaryStreamWrapper.ReadByte() != 2)
            {
                throw new InvalidDataException();
            }
            indices = new List<ushort>();
            // The count is in entries, not bytes, and each entry is a 16-bit value.
            uint indexCount = binaryStreamWrapper.ReadUInt32();
            for (int j = 0; j < indexCount; j++)
            {
                indices.Add(binaryStreamWrapper.ReadUInt16());
            }
            uv_stitches = new List<UVStitchData>();
            int uvStitchCount = binaryStreamWrapper.ReadInt32();
            for (int k = 0; k < uvStitchCount; k++)
            {
                UVStitchData uvStitchData = new UVStitchData();
                uvStitchData.Read(stream);
                uv_stitches.Add(uvStitchData);
            }
            vertex_stitches = new List<VertexStitchData>();
            // The vertex stitch section exists only from version 13. Older data has no count field
            // at this point, so the list stays empty.
            if (version >= 13)
            {
                int vertexStitchCount = binaryStreamWrapper.ReadInt32();
                for (int m = 0; m < vertexStitchCount; m++)
                {
                    VertexStitchData vertexStitchData = new VertexStitchData();
                    vertexStitchData.Read(stream);
                    vertex_stitches.Add(vertexStitchData);
                }
            }
            slot_ray_intersections = new List<SlotRayIntersectData>();
            int slotRayCount = binaryStreamWrapper.ReadInt32();
            for (int n = 0; n < slotRayCount; n++)
            {
                SlotRayIntersectData slotRayIntersectData = new SlotRayIntersectData(this);
                slotRayIntersectData.Read(stream);
                slot_ray_intersections.Add(slotRayIntersectData);
            }
            // Bone hashes fill the bytes from here up to the key list, so remainingBones = (offset
            // - position) / 4. Example: offset 1200 and position 1184 give 4 hashes. If the stored
            // count says 5, a log entry is written and 4 are still read, so the stored count never
            // decides how many are read.
            bones = new List<uint>();
            int boneCount = binaryStreamWrapper.ReadInt32();
            long remainingBones = (resourceKeyList.offset - stream.Position) / 4;
            if (remainingBones != boneCount)
            {
                BRADATOLog.Instance.Log(new InvalidDataException($"Geometry resource has invalid bone count {base.Key}"));
            }
            for (int boneIndex = 0; boneIndex < remainingBones; boneIndex++)
            {
                bones.Add(binaryStreamWrapper.ReadUInt32());
            }
            resourceKeyList.EndRead(stream);
        }

        /// <summary>
        /// Writes the layout ReadData parses, in the same order. Each vertex must carry every
        /// member the format declares, and its Color and UV lists need at least as many entries as
        /// the format has declarations of that usage, or the indexing below throws.
        /// </summary>
        public override void WriteData(Stream stream, IReferenceList serializer)
        {
            BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
            WriteTag(stream);
            binaryStreamWrapper.Write(version);
            ResourceKeyList resourceKeyList = new ResourceKeyList("tgi");
            // The list is written with a length and an offset relative to the offset field, the way
            // ReadData expects to find it at its offset.
            resourceKeyList.BeginWrite(stream, true);
            binaryStreamWrapper.Write((uint)shader);
            if (shader != ShaderType.None)
            {
                // The material is serialised into memory first so its length can be written ahead
                // of it. Its references go into the same key list that EndWrite finishes at the
                // end.
                byte[] materialBytes = null;
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    material.Write(memoryStream, resourceKeyList);
                    memoryStream.Position = 0L;
                    materialBytes = memoryStream.ToArray();
                }
                binaryStreamWrapper.Write((uint)materialBytes.Length);
                binaryStreamWrapper.Write(materialBytes);
            }
            binaryStreamWrapper.Write(merge_group);
            binaryStreamWrapper.Write(sort_order);
            // Written from vertices.Count as an int; ReadData reads the same four bytes as a uint.
            binaryStreamWrapper.Write(vertices.Count);
            vertex_format.Write(stream);
            int stride = vertex_format.Stride;
            foreach (Vertex vertex in vertices)
            {
                // Per-vertex counters pick the next Color or UV entry, in the same order ReadData
                // appended them.
                int uvIndex = 0;
                int colorIndex = 0;
                long position = stream.Position;
                foreach (VertexDeclaration declaration in vertex_format.Declarations)
                {
                    float[] data = null;
                    switch (declaration.Usage)
                    {
                    case VertexElementUsage.Position:
                        data = vertex.Position;
                        break;
                    case VertexElementUsage.Normal:
                        data = vertex.Normal;
                        break;
                    case VertexElementUsage.Tangent:
                        data = vertex.Tangents;
                        break;
                    case VertexElementUsage.BlendIndex:
                        data = vertex.BlendIndices;
                        break;
                    case VertexElementUsage.BlendWeight:
                        data = vertex.BlendWeights;
                        break;
                    case VertexElementUsage.Color:
                        data = vertex.Color[colorIndex++];
                        break;
                    case VertexElementUsage.UV:
                        data = vertex.UV[uvIndex++];
                        break;
                    case VertexElementUsage.Index:
                        data = vertex.Index;
                        break;
                    default:
                        throw new InvalidOperationException();
                    }
                    declaration.WriteData(stream, data);
                }
                // Same stride check as ReadData. A vertex whose arrays do not fit the format
                // throws after its bytes are already in the stream.
                if (stream.Position - position != stride)
                {
                    throw new Exception("Invalid vertex stride");
                }
            }
            // Fixed values ReadData expects: the uint it skips and the byte that must equal 2.
            binaryStreamWrapper.Write(1);
            binaryStreamWrapper.Write((byte)2);
            binaryStreamWrapper.Write(indices.Count);
            foreach (ushort index in indices)
            {
                binaryStreamWrapper.Write(index);
            }
            binaryStreamWrapper.Write(uv_stitches.Count);
            foreach (UVStitchData uv_stitch in uv_stitches)
            {
                uv_stitch.Write(stream);
            }
            // Kept in step with ReadData: the vertex stitch section exists only from version 13.
            if (version >= 13)
            {
                binaryStreamWrapper.Write(vertex_stitches.Count);
                foreach (VertexStitchData vertex_stitch in vertex_stitches)
                {
                    vertex_stitch.Write(stream);
                }
            }
            binaryStreamWrapper.Write(slot_ray_intersections.Count);
            foreach (SlotRayIntersectData slot_ray_intersection in slot_ray_intersections)
            {
                slot_ray_intersection.Write(stream);
            }
            // ReadData works out the bone count from the space before the key list, so the bones
            // must stay the last section written before EndWrite.
            binaryStreamWrapper.Write(bones.Count);
            foreach (uint bone in bones)
            {
                binaryStreamWrapper.Write(bone);
            }
            resourceKeyList.EndWrite(stream, true);
        }

        /// <summary>
        /// Text view of the colour data. There is one section per Color declaration, titled ColorN,
        /// where N counts colour declarations only. Each section lists each distinct colour with
        /// the number of vertices that share it, most common first. A colour shows its first three
        /// channels cast to bytes in hex, then its fourth channel as a BodyType.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public string VertexColorSummary
        {
            get
            {
                // Example: first colours [255,0,16,1], [255,0,16,1] and [0,0,0,2] give FF0010 with
                // BodyType 1 and a count of 2, then 000000 with BodyType 2 and a count of 1. Every
                // vertex needs at least as many colours as the format declares, or
                // x.Color[d.Item2] throws.
                return string.Join("\n", VertexFormat.Declarations
                    .Where((VertexDeclaration x) => x.Usage == VertexElementUsage.Color)
                    .Select((VertexDeclaration d, int i) => Tuple.Create(d, i))
                    .Select((Tuple<VertexDeclaration, int> d) => new
                    {
                        d,
                        usages = Vertices
                            .Select((Vertex x) => x.Color[d.Item2])
                            .Select((float[] x) => $"{(byte)x[0]:X2}{(byte)x[1]:X2}{(byte)x[2]:X2} ({(BodyType)(byte)x[3]})")
                            .GroupBy((string x) => x)
                            .OrderByDescending((IGrouping<string, string> x) => x.Count())
                            .Select((IGrouping<string, string> x) => $"{x.Key} ({x.Count()})")
                    })
                    .Select(a => $"Color{a.d.Item2}\n{string.Join("\n", a.usages)}"));
            }
            // Setting a different string changes no colour data. It only sets IsChanged and raises
            // the notification.
            set
            {
                if (!string.Equals(VertexColorSummary, value, StringComparison.Ordinal))
                {
                    base.IsChanged = true;
                    OnPropertyChanged("VertexColorSummary");
                }
            }
        }

        /// <summary>
        /// Builds one MeshData on each read, with the indices widened to int and a new array of the
        /// current vertices. Later changes to the lists do not resize arrays already handed out.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public IEnumerable<MeshData> RenderableMeshes => new MeshData[1]
        {
            new MeshData
            {
                Indices = Indices.Select((ushort x) => (int)x).ToArray(),
                Verts = vertices.ToArray()
            }
        };

        /// <summary>
        /// Rebuilds UvStitches from scratch. Vertices whose positions match once each coordinate is
        /// rounded to 3 decimals form a group. Every vertex in a group of two or more gets one
        /// UVStitchData that lists the absolute values of the last UV set of every group member,
        /// itself included. A vertex alone at its position gets no entry. The result goes through
        /// the UvStitches setter, so IsChanged is set.
        /// </summary>
        public void Stitch()
        {
            List<UVStitchData> stitchList = new List<UVStitchData>();
            Dictionary<string, List<Tuple<int, float[]>>> byPosition = new Dictionary<string, List<Tuple<int, float[]>>>();
            for (int i = 0; i < Vertices.Count; i++)
            {
                Vertex vertex = Vertices[i];
                // Key example: positions (1.0004, 2, 3) and (0.9996, 2, 3) both round to 1, 2 and
                // 3, so they get the same key and join one group. Each vertex needs a Position and
                // at least one UV set.
                string key = string.Join(",", vertex.Position.Select((float x) => Math.Round((double)x, 3).ToString()));
                if (!byPosition.ContainsKey(key))
                {
                    byPosition[key] = new List<Tuple<int, float[]>>();
                }
                byPosition[key].Add(new Tuple<int, float[]>(i, vertex.UV.Last().Select<float, float>(Math.Abs).ToArray()));
            }
            foreach (List<Tuple<int, float[]>> group in byPosition.Values)
            {
                if (group.Count > 1)
                {
                    IEnumerable<float[]> uvs = group.Select((Tuple<int, float[]> x) => x.Item2);
                    foreach (Tuple<int, float[]> entry in group)
                    {
                        UVStitchData uvStitchData = new UVStitchData();
                        uvStitchData.VertexIndex = (uint)entry.Item1;
                        // Each record gets its own list, but the float arrays inside are shared by
                        // all the records of a group.
                        uvStitchData.Stitches = uvs.ToList();
                        stitchList.Add(uvStitchData);
                    }
                }
            }
            UvStitches = stitchList;
        }

        /// <summary>
        /// Arithmetic mean of the points; the sequence is enumerated four times. An empty sequence
        /// divides zero by zero, which gives NaN in every coordinate. Example: (0,0,0), (3,0,0) and
        /// (0,3,0) give (1,1,0).
        /// </summary>
        public Vector3 CenterOfFace(IEnumerable<Vector3> points)
        {
            int count = points.Count();
            float x = points.Sum((Vector3 x) => x.X) / count;
            float y = points.Sum((Vector3 x) => x.Y) / count;
            float z = points.Sum((Vector3 x) => x.Z) / count;
            return new Vector3(x, y, z);
        }

        /// <summary>
        /// Returns the index of the triangle whose centroid is nearest to slot_ray_point by
        /// Euclidean distance. Ties keep the earlier face because the comparison is strict. With
        /// fewer than three indices it returns -1. Every index must fall inside Vertices, and every
        /// Position needs three values.
        /// </summary>
        private static int ClosestFacePoints(GeometryResource geom, Vector3 slot_ray_point)
        {
            int faceCount = geom.Indices.Count / 3;
            Vector3 closestOffset = default(Vector3);
            int result = -1;
            for (int i = 0; i < faceCount; i++)
            {
                Vertex[] face = new Vertex[3]
                {
                    geom.Vertices[geom.Indices[i * 3]],
                    geom.Vertices[geom.Indices[i * 3 + 1]],
                    geom.Vertices[geom.Indices[i * 3 + 2]]
                };
                Vector3 center = geom.CenterOfFace(from x in face
                                                    select x.Position into x
                                                    select new Vector3(x[0], x[1], x[2]));
                Vector3 difference = slot_ray_point - center;
                Vector3 offset = new Vector3(difference.X, difference.Y, difference.Z);
                if (result < 0 || offset.Length() < closestOffset.Length())
                {
                    result = i;
                    closestOffset = offset;
                }
            }
            return result;
        }

        /// <summary>
        /// Fills slot ray hashes from the rig the CAS part points to. A SlotHash of 0 is replaced
        /// by the hash of the rig bone at SlotIndex. PivotBoneHash is recomputed from PivotBoneIdx
        /// unless that index is 255. Nothing happens when Version is kPetsPatch or later, or when
        /// there are no slot rays.
        /// </summary>
        public void UpdateSlotRayHashes(CASPartResource casp, IResourceProvider resources)
        {
            if (Version >= Versions.kPetsPatch)
            {
                return;
            }
            if (slot_ray_intersections == null || !slot_ray_intersections.Any())
            {
                return;
            }
            ulong riginst = casp.GetRigInstance();
            // The rig is found by RigResource.Type, 0u and the rig instance taken from the CAS
            // part. SlotIndex and PivotBoneIdx must be valid positions in its Bones.
            RigResource rigResource = resources.Find(RigResource.Type, 0u, riginst).Data<RigResource>();
            foreach (SlotRayIntersectData slot_ray_intersection in SlotRayIntersections)
            {
                if (slot_ray_intersection.SlotHash == 0)
                {
                    Bone bone = rigResource.Bones[(int)slot_ray_intersection.SlotIndex];
                    slot_ray_intersection.SlotHash = FNV.Hash32(bone.Name);
                }
                if (slot_ray_intersection.PivotBoneIdx != 255)
                {
                    Bone pivotBone = rigResource.Bones[slot_ray_intersection.PivotBoneIdx];
                    slot_ray_intersection.PivotBoneHash = FNV.Hash32(pivotBone.Name);
                }
            }
        }

        /// <summary>
        /// Looks up the rig from the CAS part the same way UpdateSlotRayHashes does, then hands off
        /// to the rig overload. When there are no slot rays it returns before any lookup is made.
        /// </summary>
        public void AdjustSlotRays(CASPartResource casp, IResourceProvider resources, bool fix_offsets = false, bool adjust_thigh_targets = false)
        {
            if (slot_ray_intersections == null || !slot_ray_intersections.Any())
            {
                return;
            }
            ulong riginst = casp.GetRigInstance();
            RigResource rigResource = resources.Find(RigResource.Type, 0u, riginst).Data<RigResource>();
            AdjustSlotRays(casp, rigResource, fix_offsets, adjust_thigh_targets);
        }

        /// <summary>
        /// For each slot ray, finds its bone in the rig and takes the bone's position from the
        /// translation row (M41, M42, M43) of AbsoluteTransform. It then points the ray's Indices
        /// at the triangle whose centroid is closest to that position. With adjust_thigh_targets,
        /// the ray's X offset is first moved to an edge of the mesh.
        /// </summary>
        public void AdjustSlotRays(CASPartResource casp, RigResource rig, bool fix_offsets = false, bool adjust_thigh_targets = false)
        {
            if (slot_ray_intersections == null || !slot_ray_intersections.Any())
            {
                return;
            }
            if (!SlotRayIntersections.Any())
            {
                return;
            }
            foreach (SlotRayIntersectData slotRay in SlotRayIntersections)
            {
                Bone bone = slotRay.FindBone(rig);
                Matrix4x4 transform = bone.AbsoluteTransform;
                Vector3 bone_center = new Vector3(transform.M41, transform.M42, transform.M43);
                double epsilon = 0.2;
                // Vertices within 0.2 of the bone centre in both Y and Z form a band along X. With
                // no such vertex the ray is skipped entirely, including the Indices update below.
                if (adjust_thigh_targets)
                {
                    Vertex[] nearVertices = vertices.Where((Vertex x) => Math.Abs(x.Position[1] - bone_center.Y) <= epsilon && Math.Abs(x.Position[2] - bone_center.Z) <= epsilon).ToArray();
                    if (!nearVertices.Any())
                    {
                        continue;
                    }
                    float min_x = nearVertices.Min((Vertex y) => y.Position[0]);
                    float max_x = nearVertices.Max((Vertex y) => y.Position[0]);
                    Vector3 offset = slotRay.OffsetFromIntersectionOs;
                    float edge;
                    // The R_ThighTarget and R_HandDangle slots take the smallest X above min_x /
                    // 2, and their L counterparts the largest X below max_x / 2. The two outThigh
                    // slots take the band's minimum or maximum. Example for b__R_ThighTarget_slot:
                    // X values -0.3, -0.1 and 0.2 give min_x -0.3, a cut at -0.15 and an edge of
                    // -0.1. Any other bone name leaves the offset as it was.
                    switch (bone.Name)
                    {
                    case "b__R_ThighTarget_slot":
                    case "b__R_HandDangle_slot":
                        edge = nearVertices.Where((Vertex x) => x.Position[0] > min_x / 2f).Min((Vertex x) => x.Position[0]);
                        offset.X = edge - slotRay.SlotAveragePosOs.X;
                        break;
                    case "b__R_outThighTarget_slot":
                        edge = nearVertices.Min((Vertex x) => x.Position[0]);
                        offset.X = edge - slotRay.SlotAveragePosOs.X;
                        break;
                    case "b__L_ThighTarget_slot":
                    case "b__L_HandDangle_slot":
                        edge = nearVertices.Where((Vertex x) => x.Position[0] < max_x / 2f).Max((Vertex x) => x.Position[0]);
                        offset.X = edge - slotRay.SlotAveragePosOs.X;
                        break;
                    case "b__L_outThighTarget_slot":
                        edge = nearVertices.Max((Vertex x) => x.Position[0]);
                        offset.X = edge - slotRay.SlotAveragePosOs.X;
                        break;
                    }
                    slotRay.OffsetFromIntersectionOs = offset;
                }
                // Indices receives the three vertex indices of that face, copied into a new array.
                int face = ClosestFacePoints(this, bone_center);
                slotRay.Indices = Indices.Skip(face * 3).Take(3).ToArray();
            }
        }

        /// <summary>
        /// Marks every vertex with the body type it belongs to: the fourth channel of its first
        /// colour (the one VertexColorSummary shows as a BodyType) becomes the given body type.
        /// Vertices without colours are left as they are.
        /// </summary>
        public void ProcessVertices(byte body_type)
        {
            foreach (Vertex vert in Vertices)
            {
                if (vert.Color != null && vert.Color.Count > 0 && vert.Color[0].Length > 3)
                {
                    vert.Color[0][3] = body_type;
                }
            }
        }

        /// <summary>
        /// A vertex whose first colour channel is still above the 0 to 63 range of the pets patch.
        /// </summary>
        private static bool VertexColorNeedsUpdating(Vertex vert) =>
            vert.Color != null && vert.Color.Count > 0 && vert.Color[0].Length > 0 && vert.Color[0][0] > PetsPatchMagicVertexColorNumber;

        /// <summary>
        /// Rescales the first channel of each first colour that is above 63 from the 0 to 255 range
        /// to 0 to 63, and returns whether any vertex qualified. Examples: 255 × 63/255 gives 63,
        /// and 128 gives 31.62, which rounds to 32. Vertices without colours, or with a value of 63
        /// or less, are left as they are. It neither sets IsChanged nor raises a notification.
        /// </summary>
        public bool UpdateVertexPaint()
        {
            GeometryResource geom = this;
            if (!geom.Vertices.Any(VertexColorNeedsUpdating))
            {
                return false;
            }
            // Math.Round rounds midpoints to the even neighbour, so a product of exactly 0.5 above
            // a whole number goes to the even one.
            float scale = 63f / 255f;
            foreach (Vertex vert in geom.Vertices)
            {
                if (!VertexColorNeedsUpdating(vert))
                {
                    continue;
                }
                vert.Color[0][0] = (float)Math.Round(vert.Color[0][0] * scale);
            }
            return true;
        }
    }
}
