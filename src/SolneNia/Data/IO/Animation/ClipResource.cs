/*
 * Reads and writes a versioned animation clip resource and passes change notices up from its
 * parts. Read and Write walk the same field order: version, flags, duration, initial offset,
 * version-gated hashes, names, namespaces, slot assignments, size-framed events, the rig id and a
 * length-prefixed Clip blob. Edits inside the Clip or inside hooked events and slot assignments,
 * and changes to the collections themselves, are raised again as property changes named after the
 * owner, so binding code can listen to this object alone. Dispose unhooks those handlers.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using SolneNia.Shared;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text;
using System.Text.Json.Serialization;
using ExplicitNamespace = SolneNia.Shared.ExplicitNamespace;

namespace SolneNia.Data.IO.Animation
{
    public class ClipResource : PackedResource, IDisplayName, IDisposable, IVersionResource
    {
        public static uint Type = 0x6B20C4F3;

        private uint _mVersion;

        private uint _mFlags;
        private float _mDuration;
        private Quaternion _mInitialOffsetQ;
        private Vector3 _mInitialOffsetT;
        private uint _mReferenceNamespaceHash;
        private uint _mSurfaceNamespaceHash;

        private uint _mSurfaceJointNameHash;
        private uint _mSurfaceChildNamespaceHash;

        private string _mClipName;
        private string _mActorName;
        private ObservableCollection<ExplicitNamespace> _mExplicitNamespaces;
        private ObservableCollection<SlotAssignment> _mSlotAssignments;
        private ObservableCollection<ClipEvent> _mEvents;
        private Clip _mClip;

        /// <summary>
        /// Format version numbers; Read and Write both pass kHorseVersion to CheckVersion, and new
        /// resources start at kEventStringChangeVersion.
        /// </summary>
        public const uint kSnap = 14;
        public const uint kEventStringChangeVersion = 16;
        public const uint kWerewolfVersion = 17;
        public const uint kHorseVersion = 18;

        public const uint kMaxVersion = 18;

        public ClipResource(IResourceKey key) : base(key)
        {
            Clip = new Clip();
            Events = new ObservableCollection<ClipEvent>();
            SlotAssignments = new ObservableCollection<SlotAssignment>();
            ExplicitNamespaces = new ObservableCollection<ExplicitNamespace>();
            // New clips default to version 16, so they get every field gated at 5, 10 and 11 but
            // no Rig, which needs 17.
            Version = kEventStringChangeVersion;

            // Only Events and the Clip are hooked here; items added to Events later are hooked in
            // OnCollectionChanged.
            Events.CollectionChanged += OnCollectionChanged;
            Clip.PropertyChanged += ClipOnPropertyChanged;
        }

        public override void Dispose()
        {
            Events.CollectionChanged -= OnCollectionChanged;
            SlotAssignments.CollectionChanged -= OnCollectionChanged;
            ExplicitNamespaces.CollectionChanged -= OnCollectionChanged;
            Clip.PropertyChanged -= ClipOnPropertyChanged;

            // Unhooks item handlers from a snapshot array; Union also drops repeated references,
            // so each item is unhooked once.
            foreach (var x in Events.OfType<INotifyPropertyChanged>().Union(SlotAssignments).Where(x => x != null)
                .ToArray())
                x.PropertyChanged -= ClipOnPropertyChanged;
        }

        /// <summary>
        /// Maps a child's change to the name of the property that owns it, so listeners bound to
        /// Clip, Events or SlotAssignments refresh when an item inside changes; senders of other
        /// types are ignored.
        /// </summary>
        private void ClipOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (sender is Clip)
            {
                OnPropertyChanged("Clip");
            }
            else if (sender is ClipEvent)
            {
                OnPropertyChanged("Events");
            }
            else if (sender is SlotAssignment)
            {
                OnPropertyChanged("SlotAssignments");
            }
        }

        /// <summary>
        /// Raises a notice named after the collection that changed, then hooks added items and
        /// unhooks removed ones, so edits to individual items bubble up through
        /// ClipOnPropertyChanged.
        /// </summary>
        protected void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (sender == Events)
                OnPropertyChanged("Events");
            else if (sender == SlotAssignments)
                OnPropertyChanged("SlotAssignments");
            else if (sender == ExplicitNamespaces)
                OnPropertyChanged("ExplicitNamespaces");


            if (e.NewItems != null)
                foreach (var x in e.NewItems.OfType<INotifyPropertyChanged>())
                    x.PropertyChanged += ClipOnPropertyChanged;
            if (e.OldItems != null)
                foreach (var x in e.OldItems.OfType<INotifyPropertyChanged>())
                    x.PropertyChanged -= ClipOnPropertyChanged;
        }

        public ClipResource() : this(new ResourceKey(Type))
        {
        }

        public uint Version
        {
            get => _mVersion;
            set
            {
                // Each setter returns early on an equal value, so IsChanged and the notice fire
                // only on a real change.
                if (_mVersion == value) return;
                _mVersion = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public uint Flags
        {
            get => _mFlags;
            set
            {
                if (_mFlags == value) return;
                _mFlags = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Flags));
            }
        }

        public float Duration
        {
            get => _mDuration;
            set
            {
                // Exact float comparison: any difference, however small, counts as a change.
                if (_mDuration == value) return;
                _mDuration = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Duration));
            }
        }

        public Quaternion InitialOffsetQ
        {
            get => _mInitialOffsetQ;
            set
            {
                if (_mInitialOffsetQ == value) return;
                _mInitialOffsetQ = value;
                IsChanged = true;
                OnPropertyChanged(nameof(InitialOffsetQ));
            }
        }

        public Vector3 InitialOffsetT
        {
            get => _mInitialOffsetT;
            set
            {
                if (_mInitialOffsetT == value) return;
                _mInitialOffsetT = value;
                IsChanged = true;
                OnPropertyChanged(nameof(InitialOffsetT));
            }
        }

        public uint ReferenceNamespaceHash
        {
            get => _mReferenceNamespaceHash;
            set
            {
                if (_mReferenceNamespaceHash == value) return;
                _mReferenceNamespaceHash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ReferenceNamespaceHash));
            }
        }

        public uint SurfaceNamespaceHash
        {
            get => _mSurfaceNamespaceHash;
            set
            {
                if (_mSurfaceNamespaceHash == value) return;
                _mSurfaceNamespaceHash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SurfaceNamespaceHash));
            }
        }

        public uint SurfaceJointNameHash
        {
            get => _mSurfaceJointNameHash;
            set
            {
                if (_mSurfaceJointNameHash == value) return;
                _mSurfaceJointNameHash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SurfaceJointNameHash));
            }
        }

        public uint SurfaceChildNamespaceHash
        {
            get => _mSurfaceChildNamespaceHash;
            set
            {
                if (_mSurfaceChildNamespaceHash == value) return;
                _mSurfaceChildNamespaceHash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SurfaceChildNamespaceHash));
            }
        }

        public string ClipName
        {
            get => _mClipName;
            set
            {
                // Ordinal comparison, so a change only in letter case still counts as an edit.
                if (string.Equals(_mClipName, value, StringComparison.Ordinal)) return;
                _mClipName = value;
                IsChanged = true;
                // DisplayName returns ClipName, so its listeners need the notice as well.
                OnPropertyChanged("DisplayName");
                OnPropertyChanged(nameof(ClipName));
            }
        }

        public string ActorName
        {
            get => _mActorName;
            set
            {
                if (string.Equals(_mActorName, value, StringComparison.Ordinal)) return;
                _mActorName = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ActorName));
            }
        }

        public ObservableCollection<ExplicitNamespace> ExplicitNamespaces
        {
            get => _mExplicitNamespaces;
            set
            {
                // Equals here is reference equality, so assigning a new collection with the same
                // items still counts as a change.
                if (Equals(_mExplicitNamespaces, value)) return;
                _mExplicitNamespaces = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ExplicitNamespaces));
            }
        }

        public ObservableCollection<SlotAssignment> SlotAssignments
        {
            get => _mSlotAssignments;
            set
            {
                if (Equals(_mSlotAssignments, value)) return;
                _mSlotAssignments = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SlotAssignments));
            }
        }

        [NewItemTypes(typeof(BlockTransitionEvent),
            typeof(CensorEvent),
            typeof(DestroyPropEvent),
            typeof(DoubleModifierSoundEffect),
            typeof(DspIntervalEvent),
            typeof(EffectEvent),
            typeof(EnableFacialOverlayEvent),
            typeof(FocusCompatabilityEvent),
            typeof(GeometryStateEvent),
            typeof(MaterialStateEvent),
            typeof(ParentEvent),
            typeof(ReactionEvent),
            typeof(ScriptEvent),
            typeof(ServerSoundStartEvent),
            typeof(ServerSoundStopEvent),
            typeof(SnapEvent),
            typeof(SoundEvent),
            typeof(StopEffectEvent),
            typeof(SuppressLipSyncEvent),
            typeof(DisableObjectHighlightEvent),
            typeof(VisibilityEvent))]
        public ObservableCollection<ClipEvent> Events
        {
            get => _mEvents;
            set
            {
                if (Equals(_mEvents, value)) return;
                _mEvents = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Events));
            }
        }

        public Clip Clip
        {
            get => _mClip;
            set
            {
                if (Equals(_mClip, value)) return;
                _mClip = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Clip));
            }
        }

        /// <summary>
        /// Field order must mirror Write exactly. Values go through the setters, so a fresh read
        /// leaves IsChanged set and raises a notice for each field.
        /// </summary>
        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);

            Version = reader.ReadUInt32();
            // The version is assigned before the check so CheckVersion sees the stored value.
            this.CheckVersion(kHorseVersion);
            Flags = reader.ReadUInt32();
            Duration = reader.ReadFloat();

            //quat
            InitialOffsetQ = reader.DeserializeQuaternion();
            //vec3
            InitialOffsetT = reader.DeserializeVector3();

            // Older versions omit later fields: version 8 reads only the reference hash here,
            // version 10 adds the two surface hashes, and 11 or later reads all four.
            if (Version >= 5) ReferenceNamespaceHash = reader.ReadUInt32();

            if (Version >= 10)
            {
                SurfaceNamespaceHash = reader.ReadUInt32();
                SurfaceJointNameHash = reader.ReadUInt32();
            }

            if (Version >= 11) SurfaceChildNamespaceHash = reader.ReadUInt32();

            ClipName = reader.ReadPascalString(32, Encoding.UTF8, ByteOrder.LittleEndian);
            ActorName = reader.ReadPascalString(32, Encoding.UTF8, ByteOrder.LittleEndian);

            // explicit namespaces
            int namespaceCount = reader.ReadInt32();
            // Clearing first lets Read run on a used instance without appending to old contents.
            ExplicitNamespaces.Clear();
            for (int i = 0; i < namespaceCount; i++)
                ExplicitNamespaces.Add(new ExplicitNamespace(reader.ReadPascalString(32, Encoding.UTF8,
                    ByteOrder.LittleEndian)));

            // slot assignments
            int slotCount = reader.ReadInt32();
            SlotAssignments.Clear();
            for (int i = 0; i < slotCount; i++)
            {
                // Each SlotAssignment reads itself straight from the shared stream, right after
                // the count.
                var ss = new SlotAssignment();
                ss.Read(stream);
                SlotAssignments.Add(ss);
            }

            // events
            Events.Clear();
            // Every event is framed by a type id and a byte size; the payload is copied into its
            // own MemoryStream so an event's Read cannot run past its frame.
            ulong eventCount = reader.ReadUInt32();
            for (int i = 0; i < (long)eventCount; i++)
            {
                uint type = reader.ReadUInt32();
                int eventSize = reader.ReadInt32();
                using (var tStream = new MemoryStream(reader.ReadBytes(eventSize)))
                {
                    var clipEvent = ClipEvent.Create((ClipEventType)type, this);
                    clipEvent.Read(tStream);
                    Events.Add(clipEvent);
                    // An event that reads fewer bytes than its frame holds fails here: a 20-byte
                    // frame whose Read consumes 16 bytes leaves Position 16 against Length 20 and
                    // throws.
                    if (tStream.Position != tStream.Length)
                        throw new Exception("EX");
                }
            }

            // Rig is present only from version 17 on; for older data it keeps its previous value.
            if (Version >= kWerewolfVersion) Rig = reader.ReadUInt64();

            // The Clip data is length-prefixed; a length of zero skips Clip.Read and leaves the
            // existing Clip as it is.
            byte[] rigData = new byte[(int)reader.ReadUInt32()];
            if (rigData.Length > 0)
            {
                stream.Read(rigData, 0, rigData.Length);
                using (var rigStream = new MemoryStream(rigData))
                {
                    Clip.Read(rigStream);
                }
            }
        }

        /// <summary>
        /// Writes in Read's order, so any field added here needs the matching read at the same
        /// place and under the same version gate.
        /// </summary>
        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);

            writer.Write(Version);
            // If CheckVersion throws, the version has already been written to the stream.
            this.CheckVersion(kHorseVersion);
            writer.Write(Flags);
            writer.Write(Duration);

            //quat
            writer.SerializeQuaternion(InitialOffsetQ);
            //vec3
            writer.SerializeVector3(InitialOffsetT);

            if (Version >= 5) writer.Write(ReferenceNamespaceHash);

            if (Version >= 10)
            {
                writer.Write(SurfaceNamespaceHash);
                writer.Write(SurfaceJointNameHash);
            }

            if (Version >= 11) writer.Write(SurfaceChildNamespaceHash);

            // Written as Pascal32 strings, which Read takes back with ReadPascalString(32, ...).
            writer.WriteString(ClipName, StringType.Pascal32);
            writer.WriteString(ActorName, StringType.Pascal32);

            // explicit namespaces
            writer.Write(ExplicitNamespaces.Count);
            foreach (var ns in ExplicitNamespaces)
                writer.WriteString(ns.Namespace, StringType.Pascal32);

            // slot assignments
            writer.Write(SlotAssignments.Count);
            // Slot assignments write themselves directly into the stream, mirroring Read.
            foreach (var ss in SlotAssignments)
                ss.Write(stream);

            // events
            writer.Write(Events.Count);
            foreach (var clipEvent in Events)
            {
                // Each event is first written to a scratch stream, since its size has to precede
                // its bytes and is only known afterwards.
                byte[] buffer = null;
                using (var tStream = new MemoryStream())
                {
                    clipEvent.Write(tStream);
                    tStream.Position = 0;
                    buffer = tStream.ToArray();
                }
                // Type id, then size, then payload: the same frame Read expects.
                writer.Write((uint)clipEvent.Type);
                writer.Write(buffer.Length);
                writer.Write(buffer);
            }

            if (Version >= kWerewolfVersion) writer.Write(Rig);

            // The Clip is buffered the same way to get its length; an empty result writes a zero
            // length, which Read treats as no Clip data.
            using (var rigStream = new MemoryStream())
            {
                Clip.Write(rigStream);
                rigStream.Position = 0;
                byte[] rigData = new byte[rigStream.Length];
                rigStream.Read(rigData, 0, rigData.Length);

                writer.Write(rigData.Length);
                writer.Write(rigData);
            }
        }

        /// <summary>
        /// Hidden from JSON output and from property grids; it only mirrors ClipName.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public string DisplayName => ClipName;

        private ulong _mRig;

        /// <summary>
        /// Written and read only when Version is at least 17.
        /// </summary>
        public ulong Rig
        {
            get => _mRig;
            set
            {
                if (_mRig == value) return;
                _mRig = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Rig));
            }
        }
    }
}
