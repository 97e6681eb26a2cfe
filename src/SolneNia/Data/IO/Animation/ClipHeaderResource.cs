/*
 * Clip resource stored under a separate header type id. It hides the base Type with its own, so
 * new instances get that id. It can also be built from an existing clip by copying its fields
 * under the same group and instance. Writing is left wholly to the base class.
 */
using System.Collections.ObjectModel;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation
{
    public class ClipHeaderResource : ClipResource
    {
        public static new uint Type = 3158986820;

        public override void Write(Stream stream)
        {
            base.Write(stream);
        }

        public ClipHeaderResource(IResourceKey key) : base(key)
        {
            
        }

        public ClipHeaderResource() : this(new ResourceKey(Type))
        {
            
        }

        /// <summary>
        /// Collections are copied into new ObservableCollections holding the same item objects. The
        /// Clip made by the base constructor is kept and only its fields are copied, so its change
        /// subscription stays in place.
        /// </summary>
        public ClipHeaderResource(ClipResource other) : base(new ResourceKey(Type, other.Key.Group, other.Key.Instance))
        {
            Version = other.Version;
            ActorName = other.ActorName;
            ExplicitNamespaces = other.ExplicitNamespaces;
            ClipName = other.ClipName;
            Duration = other.Duration;
            Events = new ObservableCollection<ClipEvent>(other.Events);
            ExplicitNamespaces = new ObservableCollection<Shared.ExplicitNamespace>(other.ExplicitNamespaces);
            SlotAssignments = new ObservableCollection<SlotAssignment>(other.SlotAssignments);
            InitialOffsetT = other.InitialOffsetT;
            InitialOffsetQ = other.InitialOffsetQ;
            ReferenceNamespaceHash = other.ReferenceNamespaceHash;
            SurfaceNamespaceHash = other.SurfaceNamespaceHash;
            SurfaceJointNameHash = other.SurfaceJointNameHash;
            SurfaceChildNamespaceHash = other.SurfaceChildNamespaceHash;
            Rig = other.Rig;

            Clip.TickLength = other.Clip.TickLength;
            Clip.TickCount = other.Clip.TickCount;
            Clip.Name = other.Clip.Name;
            Clip.SourceAssetName = other.Clip.SourceAssetName;
            Clip.Version = other.Clip.Version;
            Clip.Flags = other.Clip.Flags;
            Clip.Padding = other.Clip.Padding;
        }
    }
}
