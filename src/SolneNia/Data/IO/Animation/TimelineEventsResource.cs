/*
 * Decodes and re-encodes a binary resource holding a list of typed clip events, followed by a list
 * of sync-point schema overrides. Read takes a version, an event count and then, for each event, a
 * uint tag that picks which ClipEventData subclass to build. That subclass then reads its own
 * fixed run of fields from the same stream. The resource finishes with the override groups, each a
 * base schema id and a counted list of SyncPoint entries. Write emits the same sequence in the
 * same order, taking each tag from the event's Type property, so the switch in Read and the Type
 * overrides must stay paired for a round trip.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Shared;

#endregion

namespace SolneNia.Data.IO.Animation;

/// <summary>
/// Holds the decoded event list and override list. Key, IsChanged and OnPropertyChanged are not
/// declared in this class and come from its base types. Every setter here follows one pattern: skip
/// an equal value, otherwise store it, set IsChanged and raise OnPropertyChanged.
/// </summary>
public class TimelineEventsResource : PackedResource, IVersionResource, IDisplayName
{
    #region Constants
    /// <summary>
    /// Type id used only by the parameterless constructor to build this resource's key. It is a
    /// static field rather than a const, so it is read at run time.
    /// </summary>
    public static uint Type = 111944783;
    #endregion

    #region Fields
    /// <summary>
    /// Backing field for Version. It holds whatever Read took from the stream before CheckVersion
    /// is called.
    /// </summary>
    private uint _version;

    /// <summary>
    /// Backing list for EventData. Read empties and refills this same list object rather than
    /// replacing it.
    /// </summary>
    private List<ClipEventData> _eventData;

    /// <summary>
    /// Backing list for SyncPointSchemaOverrides. Unlike EventData, Read swaps in a new list object
    /// each time it runs.
    /// </summary>
    private List<SyncPointSchemaOverride> _syncPointSchemaOverrides;
    #endregion

    #region Constructors
    /// <summary>
    /// Starts both lists empty so that Read can clear or fill them and Write can count and iterate
    /// them without null checks.
    /// </summary>
    public TimelineEventsResource(IResourceKey key) : base(key)
    {
        // Assigning through the setters rather than the fields means each new list is not
        // reference-equal to the null field it replaces. The setters' change marking and
        // notification therefore run during construction as well.
        EventData = new();
        SyncPointSchemaOverrides = new();
    }

    /// <summary>
    /// Builds a key from the Type id alone, for code that creates the resource without an existing
    /// key.
    /// </summary>
    [SuppressMessage("ReSharper", "AssignNullToNotNullAttribute", Justification = "Explicitly no resource provided")]
    public TimelineEventsResource() : this(new ResourceKey(Type))
    {
    }
    #endregion

    #region Properties
    /// <summary>
    /// The name is looked up on every get rather than stored, so it follows whatever the matching
    /// header resource currently holds.
    /// </summary>
    public string DisplayName
    {
        get
        {
            // Searches the application's GameFiles for a ClipHeaderResource that has the same
            // instance value as this resource's key. The null-conditional chain yields null when
            // no file matches, so the getter returns null instead of throwing. Nothing is cached,
            // so each call repeats the search.
            ClipHeaderResource clipHeaderResource = AppModel.Instance.GameFiles
                                                       .Find(ClipHeaderResource.Type, Key.Instance)?.
                                                       Data<ClipHeaderResource>();

            // ClipName is read from the header resource found above, or null when none was found
            // or its Data call gave null.
            return clipHeaderResource?.ClipName;
        }
    }

    public uint Version
    {
        get => _version;
        set
        {
            // An equal value returns early, so assigning the value already held raises no
            // notification and leaves IsChanged as it was.
            if (_version == value) return;
            _version = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    /// <summary>
    ///     Size: Unknown (at least 4 bytes)
    ///     Describes an array of event data
    /// </summary>
    public List<ClipEventData> EventData
    {
        get => _eventData;
        set
        {
            // Equals here is object.Equals, which for List compares references. Assigning the same
            // list is ignored, while a different list with identical items still counts as a
            // change. Items added to or removed from the current list never pass through this
            // setter.
            if (Equals(_eventData, value)) return;
            _eventData = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public List<SyncPointSchemaOverride> SyncPointSchemaOverrides
    {
        get => _syncPointSchemaOverrides;
        set
        {
            // Same reference comparison as EventData. Read always assigns a fresh list here, so
            // every Read passes this check and marks the resource changed.
            if (Equals(_syncPointSchemaOverrides, value)) return;
            _syncPointSchemaOverrides = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Reads from the stream's current position in this order: uint version, int event count, that
    /// many tagged events, int override count, then that many override groups. The stream is shared
    /// with every nested Read, and each continues exactly where the previous step stopped. A change
    /// in any one type's field count therefore shifts everything read after it.
    /// </summary>
    public override void Read(Stream stream)
    {
        BinaryStreamWrapper wrapper = new(stream);

        // Version is assigned before CheckVersion is called on this resource, so the check runs
        // after the newly read value is in place. The arguments 6 and 0 are passed as they stand.
        Version = wrapper.ReadUInt32();
        this.CheckVersion(6, 0);

        // The count is signed. Zero or a negative value makes the loop below run no times, leaving
        // EventData empty.
        int nrEventsIsh = wrapper.ReadInt32();

        // Clear empties the existing list in place. Anyone holding that list sees it emptied, and
        // because the setter is not involved, no EventData notification is raised.
        EventData.Clear();

        for (int i = 0; i < nrEventsIsh; i++)
        {
            // Each event starts with a uint tag cast to ClipEventType. The cast accepts any value,
            // so an unknown tag only shows up at the switch's default arm.
            ClipEventType type = (ClipEventType)wrapper.ReadUInt32();
            // Maps each tag to a fresh, default-valued subclass instance. An unmapped tag throws
            // NotSupportedException, which stops Read with EventData holding only the events
            // parsed before it and the override list not yet replaced.
            ClipEventData eventData = type switch
            {
                ClipEventType.Parent => new ParentEventData(),
                ClipEventType.Unparent => new UnparentEventData(),
                ClipEventType.Sound => new SoundEventData(),
                ClipEventType.Script => new ScriptEventData(),
                ClipEventType.OverrideIKFrameRange => new OverrideIKFrameRangeData(),
                ClipEventType.OverrideReferenceMotionFrameRange => new OverrideReferenceMotionFrameRangeData(),
                ClipEventType.AdvanceFlipBook => new AdvanceFlipbookEventData(),
                ClipEventType.TimelineScript => new TimelineScriptEventData(),
                ClipEventType.ClientLocationRestore => new ClientLocationRestoreEventData(),
                ClipEventType.ClientLocationCapture => new ClientLocationCaptureEventData(),
                ClipEventType.DisableLocomotionVFXEvent => new DisableLocomotionVFXEventData(),
                ClipEventType.EnableLocomotionVFXEvent => new EnableLocomotionVFXEventData(),
                ClipEventType.UnmuteLocomotionSoundEvent => new UnmuteLocomotionSoundEventData(),
                ClipEventType.DisableTerrainAlignmentFrameRange => new DisableTerrainAlignmentFrameRangeData(),
                ClipEventType.MuteLocomotionSoundEvent => new MuteLocomotionSoundEventData(),
                ClipEventType.PreFootstepEvent => new PreFootstepEventData(),
                ClipEventType.DisableDropShadowEvent => new DisableDropShadowEventData(),
                ClipEventType.EnableDropShadowEvent => new EnableDropShadowEventData(),
                _ => throw new NotSupportedException($"Item type {type} is not supported")
            };

            // The subclass reads its body straight from the stream, starting right after the tag.
            // The event is added only after its Read returns, so a read that throws leaves it out
            // of the list.
            eventData.Read(stream);
            EventData.Add(eventData);
        }

        // The override section begins immediately after the last event body. Nothing in the layout
        // marks that boundary, so it is reached only by reading every event to its exact size.
        int syncPointSchemaOverridesCount = wrapper.ReadInt32();
        // Replacing the list through the setter, rather than clearing it, gives a new list object
        // on each Read. That counts as a change, marking IsChanged and raising a notification.
        SyncPointSchemaOverrides = new();
        for (int i = 0; i < syncPointSchemaOverridesCount; i++)
        {
            // The SyncPointSchemaOverride constructor creates this group's Overrides list, so
            // entries can be added straight away.
            SyncPointSchemaOverride item = new();
            item.BaseSyncPointSchema = wrapper.ReadUInt64();

            // Per-group entry count. As with the other counts, zero or a negative value reads no
            // SyncPoint entries for this group.
            int overrideCount = wrapper.ReadInt32();
            for (int j = 0; j < overrideCount; j++)
            {
                SyncPoint syncPoint = new();
                // SyncPoint parses itself from the shared stream, so the amount it consumes
                // decides where the next entry or group begins.
                syncPoint.Read(stream);
                item.Overrides.Add(syncPoint);
            }

            // The group is added only after all its entries are read, so a failure inside the
            // group leaves it out of the list.
            SyncPointSchemaOverrides.Add(item);
        }
    }

    /// <summary>
    /// Emits exactly the layout Read expects: version, event count, tag plus body for each event,
    /// override count, then for each group its base id, entry count and entries. Write does not
    /// call CheckVersion, so whatever Version holds is written as is.
    /// </summary>
    public override void Write(Stream stream)
    {
        BinaryStreamWrapper wrapper = new BinaryStreamWrapper(stream);

        wrapper.Write(Version);

        // The count is taken from the live list at this moment. It must match the number of events
        // written below, since Read trusts it to know where the event section ends.
        wrapper.Write(EventData.Count);
        foreach (ClipEventData eventData in EventData)
        {
            // The tag comes from the event's Type override, not from the switch in Read. An event
            // whose Type the switch does not handle would be written without complaint but
            // rejected by the next Read.
            wrapper.Write((uint)eventData.Type);
            eventData.Write(stream);
        }

        // Groups are written in list order with the structure Read walks: a ulong base id, then an
        // int count and that many SyncPoint entries.
        wrapper.Write(SyncPointSchemaOverrides.Count);
        foreach (SyncPointSchemaOverride syncPointSchemaOverride in SyncPointSchemaOverrides)
        {
            wrapper.Write(syncPointSchemaOverride.BaseSyncPointSchema);
            // Overrides must not be null here, since its Count and items are used unconditionally.
            // The constructor supplies an empty list, but the property setter accepts any value.
            wrapper.Write(syncPointSchemaOverride.Overrides.Count);
            foreach (SyncPoint overrideSyncPoint in syncPointSchemaOverride.Overrides)
            {
                overrideSyncPoint.Write(stream);
            }
        }
    }
    #endregion

    #region ClipEventData

    /// <summary>
    /// The types named in this attribute are a subset of the subclasses below. Those left out, such
    /// as TimelineScriptEventData and the drop-shadow events, are still created by Read's switch
    /// from their tags.
    /// </summary>
    [NewItemTypes(typeof(ParentEventData),
                  typeof(UnparentEventData),
                  typeof(ScriptEventData),
                  typeof(SoundEventData),
                  typeof(AdvanceFlipbookEventData),
                  typeof(ClientLocationCaptureEventData),
                  typeof(ClientLocationRestoreEventData),
                  typeof(UnmuteLocomotionSoundEventData),
                  typeof(PreFootstepEventData),
                  typeof(DisableLocomotionVFXEventData),
                  typeof(OverrideIKFrameRangeData),
                  typeof(DisableTerrainAlignmentFrameRangeData),
                  typeof(MuteLocomotionSoundEventData))]
    public abstract class ClipEventData : Serializable
    {

        #region Public Properties
        /// <summary>
        /// The tag that the resource's Write places ahead of each event body. Every subclass
        /// returns one fixed value, and it must equal the tag that Read's switch maps back to that
        /// same subclass.
        /// </summary>
        public abstract ClipEventType Type { get; }

        #endregion


    }

    /// <summary>
    /// Event body of seven uint values kept in stream order as U1 to U7. The code here assigns them
    /// no meaning beyond that order.
    /// </summary>
    public class ParentEventData : ClipEventData
    {
        #region Private Fields

        /// <summary>
        /// Starts at zero on a new instance. A value read as zero therefore leaves the property
        /// setter's equality check true, and IsChanged is not set for it.
        /// </summary>
        private uint _u1;

        private uint _u2;

        private uint _u3;

        private uint _u4;

        private uint _u5;

        private uint _u6;

        private uint _u7;

        #endregion


        #region Public Properties

        public override ClipEventType Type => ClipEventType.Parent;

        /// <summary>
        /// As in every event class, an equal value is ignored and any other value sets IsChanged
        /// and raises a notification. Read assigns through these setters, so parsing any nonzero
        /// field marks the event changed.
        /// </summary>
        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value)
                {
                    return;
                }

                _u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U2
        {
            get => _u2;
            set
            {
                if (_u2 == value)
                {
                    return;
                }

                _u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U3
        {
            get => _u3;
            set
            {
                if (_u3 == value)
                {
                    return;
                }

                _u3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U4
        {
            get => _u4;
            set
            {
                if (_u4 == value)
                {
                    return;
                }

                _u4 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U5
        {
            get => _u5;
            set
            {
                if (_u5 == value)
                {
                    return;
                }

                _u5 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U6
        {
            get => _u6;
            set
            {
                if (_u6 == value)
                {
                    return;
                }

                _u6 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U7
        {
            get => _u7;
            set
            {
                if (_u7 == value)
                {
                    return;
                }

                _u7 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        #endregion


        #region Public Methods and Operators

        /// <summary>
        /// Reads the seven values in the fixed order U1 to U7 through the property setters. A new
        /// wrapper is created over the shared stream, continuing where the resource's tag read
        /// stopped.
        /// </summary>
        public override void Read(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            U1 = wrapper.ReadUInt32();
            U2 = wrapper.ReadUInt32();
            U3 = wrapper.ReadUInt32();
            U4 = wrapper.ReadUInt32();
            U5 = wrapper.ReadUInt32();
            U6 = wrapper.ReadUInt32();
            U7 = wrapper.ReadUInt32();
        }

        /// <summary>
        /// Writes from the backing fields rather than the properties, so writing never touches
        /// IsChanged or raises notifications. The order must match Read exactly, or every later
        /// event and the override section would be misaligned.
        /// </summary>
        public override void Write(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            wrapper.Write(_u1);
            wrapper.Write(_u2);
            wrapper.Write(_u3);
            wrapper.Write(_u4);
            wrapper.Write(_u5);
            wrapper.Write(_u6);
            wrapper.Write(_u7);
        }

        #endregion
    }

    /// <summary>
    /// Same seven-uint layout as ParentEventData. The two differ only in the tag their Type
    /// property returns, which is what Read and Write use to tell them apart.
    /// </summary>
    public class UnparentEventData : ClipEventData
    {
        #region Private Fields

        private uint _u1;

        private uint _u2;

        private uint _u3;

        private uint _u4;

        private uint _u5;

        private uint _u6;

        private uint _u7;

        #endregion

        #region Public Properties

        /// <summary>
        /// Tag value mapped by Read's switch to this class. It must stay distinct from Parent's, or
        /// the two could not be told apart when read back.
        /// </summary>
        public override ClipEventType Type => ClipEventType.Unparent;

        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value)
                {
                    return;
                }

                _u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U2
        {
            get => _u2;
            set
            {
                if (_u2 == value)
                {
                    return;
                }

                _u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U3
        {
            get => _u3;
            set
            {
                if (_u3 == value)
                {
                    return;
                }

                _u3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U4
        {
            get => _u4;
            set
            {
                if (_u4 == value)
                {
                    return;
                }

                _u4 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U5
        {
            get => _u5;
            set
            {
                if (_u5 == value)
                {
                    return;
                }

                _u5 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U6
        {
            get => _u6;
            set
            {
                if (_u6 == value)
                {
                    return;
                }

                _u6 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U7
        {
            get => _u7;
            set
            {
                if (_u7 == value)
                {
                    return;
                }

                _u7 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Reads U1 to U7 in order, each through its setter, marking the event changed for any
        /// nonzero value.
        /// </summary>
        public override void Read(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            U1 = wrapper.ReadUInt32();
            U2 = wrapper.ReadUInt32();
            U3 = wrapper.ReadUInt32();
            U4 = wrapper.ReadUInt32();
            U5 = wrapper.ReadUInt32();
            U6 = wrapper.ReadUInt32();
            U7 = wrapper.ReadUInt32();
        }

        /// <summary>
        /// Writes the fields in the same order Read consumes them, bypassing the setters.
        /// </summary>
        public override void Write(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            wrapper.Write(_u1);
            wrapper.Write(_u2);
            wrapper.Write(_u3);
            wrapper.Write(_u4);
            wrapper.Write(_u5);
            wrapper.Write(_u6);
            wrapper.Write(_u7);
        }

        #endregion
    }

    /// <summary>
    /// Event body of three uint values, U1 to U3, in stream order.
    /// </summary>
    public class SoundEventData : ClipEventData
    {
        #region Private Fields

        private uint _u1;

        private uint _u2;

        private uint _u3;

        #endregion


        #region Public Properties

        public override ClipEventType Type => ClipEventType.Sound;

        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value)
                {
                    return;
                }

                _u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U2
        {
            get => _u2;
            set
            {
                if (_u2 == value)
                {
                    return;
                }

                _u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U3
        {
            get => _u3;
            set
            {
                if (_u3 == value)
                {
                    return;
                }

                _u3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        #endregion


        #region Public Methods and Operators

        /// <summary>
        /// Reads the three values in order through the setters.
        /// </summary>
        public override void Read(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            U1 = wrapper.ReadUInt32();
            U2 = wrapper.ReadUInt32();
            U3 = wrapper.ReadUInt32();
        }

        /// <summary>
        /// Writes the three fields in Read's order, without change tracking.
        /// </summary>
        public override void Write(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            wrapper.Write(_u1);
            wrapper.Write(_u2);
            wrapper.Write(_u3);
        }

        #endregion
    }

    /// <summary>
    /// Event body of four uint values followed by one float, in stream order.
    /// </summary>
    public class ScriptEventData : ClipEventData
    {
        #region Private Fields

        private uint _u1;

        private uint _u2;

        private uint _u3;

        private uint _u4;

        private float _u5;

        #endregion


        #region Public Properties

        public override ClipEventType Type => ClipEventType.Script;

        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value)
                {
                    return;
                }

                _u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U2
        {
            get => _u2;
            set
            {
                if (_u2 == value)
                {
                    return;
                }

                _u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U3
        {
            get => _u3;
            set
            {
                if (_u3 == value)
                {
                    return;
                }

                _u3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U4
        {
            get => _u4;
            set
            {
                if (_u4 == value)
                {
                    return;
                }

                _u4 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// U5 is a float compared with ==. NaN never equals itself, so assigning NaN always counts
        /// as a change. 0.0 and -0.0 compare equal, so assigning one while holding the other is
        /// ignored.
        /// </summary>
        public float U5
        {
            get => _u5;
            set
            {
                if (_u5 == value)
                {
                    return;
                }

                _u5 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        #endregion


        #region Public Methods and Operators

        /// <summary>
        /// The float comes last, after the four uints. ReadFloat here and the float Write below
        /// must stay paired in this position.
        /// </summary>
        public override void Read(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            U1 = wrapper.ReadUInt32();
            U2 = wrapper.ReadUInt32();
            U3 = wrapper.ReadUInt32();
            U4 = wrapper.ReadUInt32();
            U5 = wrapper.ReadFloat();
        }

        /// <summary>
        /// Passes the float field to Write, so the float overload is chosen and the value keeps its
        /// place after the four uints.
        /// </summary>
        public override void Write(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            wrapper.Write(_u1);
            wrapper.Write(_u2);
            wrapper.Write(_u3);
            wrapper.Write(_u4);
            wrapper.Write(_u5);
        }

        #endregion
    }

    /// <summary>
    /// Event body of three uint values followed by a fixed block of 19 floats. The count 19 is not
    /// stored in the stream; it is hard-coded in both Read and Write.
    /// </summary>
    public class OverrideReferenceMotionFrameRangeData : ClipEventData
    {
        #region Private Fields

        private uint _u1;

        private uint _u2;

        private uint _u3;

        /// <summary>
        /// Null on a new instance until Read or an assignment fills it. Write reads its Length, so
        /// it needs a non-null array.
        /// </summary>
        private float[] _floats;

        #endregion

        #region Public Properties

        public override ClipEventType Type => ClipEventType.OverrideReferenceMotionFrameRange;

        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value)
                {
                    return;
                }

                _u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U2
        {
            get => _u2;
            set
            {
                if (_u2 == value)
                {
                    return;
                }

                _u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U3
        {
            get => _u3;
            set
            {
                if (_u3 == value)
                {
                    return;
                }

                _u3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public float[] Floats
        {
            get => _floats;
            set
            {
                // Equals on arrays compares references. A new array with the same values still
                // counts as a change, while writing Floats[i] directly bypasses this setter and
                // raises nothing.
                if (Equals(_floats, value))
                {
                    return;
                }

                _floats = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Public Methods and Operators

        public override void Read(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            U1 = wrapper.ReadUInt32();
            U2 = wrapper.ReadUInt32();
            U3 = wrapper.ReadUInt32();

            // Read always allocates exactly 19 entries, replacing any earlier array. Assigning
            // through the setter marks a change, and the element stores in the loop raise nothing
            // further.
            Floats = new float[19];
            for (int i = 0; i < Floats.Length; i++)
            {
                Floats[i] = wrapper.ReadFloat();
            }
        }

        public override void Write(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            wrapper.Write(_u1);
            wrapper.Write(_u2);
            wrapper.Write(_u3);

            // Always emits 19 floats, whatever the array's length, so the block stays the size
            // Read expects. Example: with 16 entries, those 16 are written followed by three 0.0f
            // values. With 21 entries, the first 19 are written and the last two are dropped.
            for (int i = 0; i < 19; i++)
            {
                if (i >= Floats.Length)
                {
                    wrapper.Write(0.0f);
                }
                else
                {
                    wrapper.Write(Floats[i]);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Event body of four uint values, U1 to U4, in stream order.
    /// </summary>
    public class OverrideIKFrameRangeData : ClipEventData
    {
        #region Private Fields

        private uint _u1;

        private uint _u2;

        private uint _u3;

        private uint _u4;

        #endregion

        #region Public Properties

        public override ClipEventType Type => ClipEventType.OverrideIKFrameRange;

        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value)
                {
                    return;
                }

                _u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U2
        {
            get => _u2;
            set
            {
                if (_u2 == value)
                {
                    return;
                }

                _u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U3
        {
            get => _u3;
            set
            {
                if (_u3 == value)
                {
                    return;
                }

                _u3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U4
        {
            get => _u4;
            set
            {
                if (_u4 == value)
                {
                    return;
                }

                _u4 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Reads the four values in order through the setters.
        /// </summary>
        public override void Read(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            U1 = wrapper.ReadUInt32();
            U2 = wrapper.ReadUInt32();
            U3 = wrapper.ReadUInt32();
            U4 = wrapper.ReadUInt32();
        }

        /// <summary>
        /// Writes the four fields in Read's order, without change tracking.
        /// </summary>
        public override void Write(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            wrapper.Write(_u1);
            wrapper.Write(_u2);
            wrapper.Write(_u3);
            wrapper.Write(_u4);
        }

        #endregion
    }

    /// <summary>
    /// Event body of two uint values, U1 and U2, in stream order.
    /// </summary>
    public class AdvanceFlipbookEventData : ClipEventData
    {
        #region Private Fields

        private uint _u1;

        private uint _u2;

        #endregion

        #region Public Properties

        public override ClipEventType Type => ClipEventType.AdvanceFlipBook;

        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value)
                {
                    return;
                }

                _u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U2
        {
            get => _u2;
            set
            {
                if (_u2 == value)
                {
                    return;
                }

                _u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Reads both values in order through the setters.
        /// </summary>
        public override void Read(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            U1 = wrapper.ReadUInt32();
            U2 = wrapper.ReadUInt32();
        }

        /// <summary>
        /// Writes both fields in Read's order, without change tracking.
        /// </summary>
        public override void Write(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            wrapper.Write(_u1);
            wrapper.Write(_u2);
        }

        #endregion
    }

    /// <summary>
    /// Event body of three uint values, U1 to U3, in stream order.
    /// </summary>
    public class TimelineScriptEventData : ClipEventData
    {
        #region Private Fields

        private uint _u1;

        private uint _u2;

        private uint _u3;

        #endregion

        #region Public Properties

        public override ClipEventType Type => ClipEventType.TimelineScript;

        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value)
                {
                    return;
                }

                _u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U2
        {
            get => _u2;
            set
            {
                if (_u2 == value)
                {
                    return;
                }

                _u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U3
        {
            get => _u3;
            set
            {
                if (_u3 == value)
                {
                    return;
                }

                _u3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Reads the three values in order through the setters.
        /// </summary>
        public override void Read(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            U1 = wrapper.ReadUInt32();
            U2 = wrapper.ReadUInt32();
            U3 = wrapper.ReadUInt32();
        }

        /// <summary>
        /// Writes the three fields in Read's order, without change tracking.
        /// </summary>
        public override void Write(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            wrapper.Write(_u1);
            wrapper.Write(_u2);
            wrapper.Write(_u3);
        }

        #endregion
    }

    /// <summary>
    /// Event body of three uint values in stream order. It shares its layout with
    /// ClientLocationRestoreEventData and differs only in its tag.
    /// </summary>
    public class ClientLocationCaptureEventData : ClipEventData
    {
        #region Private Fields

        private uint _u1;

        private uint _u2;

        private uint _u3;

        #endregion

        #region Public Properties

        public override ClipEventType Type => ClipEventType.ClientLocationCapture;

        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value)
                {
                    return;
                }

                _u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U2
        {
            get => _u2;
            set
            {
                if (_u2 == value)
                {
                    return;
                }

                _u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U3
        {
            get => _u3;
            set
            {
                if (_u3 == value)
                {
                    return;
                }

                _u3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Reads the three values in order through the setters.
        /// </summary>
        public override void Read(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            U1 = wrapper.ReadUInt32();
            U2 = wrapper.ReadUInt32();
            U3 = wrapper.ReadUInt32();
        }

        /// <summary>
        /// Writes the three fields in Read's order, without change tracking.
        /// </summary>
        public override void Write(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            wrapper.Write(_u1);
            wrapper.Write(_u2);
            wrapper.Write(_u3);
        }

        #endregion
    }

    /// <summary>
    /// Event body of three uint values in stream order. It is the tag-distinct counterpart of
    /// ClientLocationCaptureEventData.
    /// </summary>
    public class ClientLocationRestoreEventData : ClipEventData
    {
        #region Private Fields

        private uint _u1;

        private uint _u2;

        private uint _u3;

        #endregion


        #region Public Properties

        public override ClipEventType Type => ClipEventType.ClientLocationRestore;

        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value)
                {
                    return;
                }

                _u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U2
        {
            get => _u2;
            set
            {
                if (_u2 == value)
                {
                    return;
                }

                _u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U3
        {
            get => _u3;
            set
            {
                if (_u3 == value)
                {
                    return;
                }

                _u3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        #endregion


        #region Public Methods and Operators

        /// <summary>
        /// Reads the three values in order through the setters.
        /// </summary>
        public override void Read(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            U1 = wrapper.ReadUInt32();
            U2 = wrapper.ReadUInt32();
            U3 = wrapper.ReadUInt32();
        }

        /// <summary>
        /// Writes the three fields in Read's order, without change tracking.
        /// </summary>
        public override void Write(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            wrapper.Write(_u1);
            wrapper.Write(_u2);
            wrapper.Write(_u3);
        }

        #endregion
    }

    /// <summary>
    /// Event body of two uint values. Type is declared after the properties here, which has no
    /// effect on the stream, since only the statement order in Read and Write decides the layout.
    /// </summary>
    public class EnableDropShadowEventData : ClipEventData
    {
        #region Private Fields
        private uint _u1;

        private uint _u2;

        #endregion


        #region Public Properties

        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value)
                {
                    return;
                }

                _u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U2
        {
            get => _u2;
            set
            {
                if (_u2 == value)
                {
                    return;
                }

                _u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public override ClipEventType Type => ClipEventType.EnableDropShadowEvent;
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Reads both values in order through the setters.
        /// </summary>
        public override void Read(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            U1 = wrapper.ReadUInt32();
            U2 = wrapper.ReadUInt32();
        }

        /// <summary>
        /// Writes both fields in Read's order, without change tracking.
        /// </summary>
        public override void Write(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            wrapper.Write(_u1);
            wrapper.Write(_u2);
        }

        #endregion


    }

    /// <summary>
    /// Event body of two uint values, with the same layout as EnableDropShadowEventData but its own
    /// tag.
    /// </summary>
    public class DisableDropShadowEventData : ClipEventData
    {
        #region Private Fields

        private uint _u1;

        private uint _u2;

        #endregion


        #region Public Properties

        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value)
                {
                    return;
                }

                _u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U2
        {
            get => _u2;
            set
            {
                if (_u2 == value)
                {
                    return;
                }

                _u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public override ClipEventType Type => ClipEventType.DisableDropShadowEvent;
        #endregion


        #region Public Methods and Operators

        /// <summary>
        /// Reads both values in order through the setters.
        /// </summary>
        public override void Read(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            U1 = wrapper.ReadUInt32();
            U2 = wrapper.ReadUInt32();
        }

        /// <summary>
        /// Writes both fields in Read's order, without change tracking.
        /// </summary>
        public override void Write(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            wrapper.Write(_u1);
            wrapper.Write(_u2);
        }

        #endregion


    }

    /// <summary>
    /// Event body of four uint values followed by one ushort, in stream order.
    /// </summary>
    public class DisableLocomotionVFXEventData : ClipEventData
    {
        #region Private Fields

        private uint _u1;

        private uint _u2;

        private uint _u3;

        private uint _u4;

        /// <summary>
        /// This is the only 16-bit field among these event types. Read takes it with ReadUInt16,
        /// and Write passes the ushort field as is, so the field's declared type decides which
        /// Write overload runs.
        /// </summary>
        private ushort _u5;

        #endregion


        #region Public Properties

        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value)
                {
                    return;
                }

                _u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U2
        {
            get => _u2;
            set
            {
                if (_u2 == value)
                {
                    return;
                }

                _u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U3
        {
            get => _u3;
            set
            {
                if (_u3 == value)
                {
                    return;
                }

                _u3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U4
        {
            get => _u4;
            set
            {
                if (_u4 == value)
                {
                    return;
                }

                _u4 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ushort U5
        {
            get => _u5;
            set
            {
                if (_u5 == value)
                {
                    return;
                }

                _u5 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public override ClipEventType Type => ClipEventType.DisableLocomotionVFXEvent;
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// The four uints come first, then the 16-bit value. The same order must hold in Write.
        /// </summary>
        public override void Read(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            U1 = wrapper.ReadUInt32();
            U2 = wrapper.ReadUInt32();
            U3 = wrapper.ReadUInt32();
            U4 = wrapper.ReadUInt32();
            U5 = wrapper.ReadUInt16();
        }

        /// <summary>
        /// Writes the four uint fields, then the ushort field, mirroring Read.
        /// </summary>
        public override void Write(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            wrapper.Write(_u1);
            wrapper.Write(_u2);
            wrapper.Write(_u3);
            wrapper.Write(_u4);
            wrapper.Write(_u5);
        }

        #endregion
    }

    /// <summary>
    /// Same layout as DisableLocomotionVFXEventData: four uint values then one ushort,
    /// distinguished only by its tag.
    /// </summary>
    public class EnableLocomotionVFXEventData : ClipEventData
    {
        #region Private Fields

        private uint _u1;

        private uint _u2;

        private uint _u3;

        private uint _u4;

        private ushort _u5;

        #endregion


        #region Public Properties

        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value)
                {
                    return;
                }

                _u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U2
        {
            get => _u2;
            set
            {
                if (_u2 == value)
                {
                    return;
                }

                _u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U3
        {
            get => _u3;
            set
            {
                if (_u3 == value)
                {
                    return;
                }

                _u3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U4
        {
            get => _u4;
            set
            {
                if (_u4 == value)
                {
                    return;
                }

                _u4 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ushort U5
        {
            get => _u5;
            set
            {
                if (_u5 == value)
                {
                    return;
                }

                _u5 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public override ClipEventType Type => ClipEventType.EnableLocomotionVFXEvent;
        #endregion


        #region Public Methods and Operators

        /// <summary>
        /// The four uints come first, then the 16-bit value, matching Write below.
        /// </summary>
        public override void Read(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            U1 = wrapper.ReadUInt32();
            U2 = wrapper.ReadUInt32();
            U3 = wrapper.ReadUInt32();
            U4 = wrapper.ReadUInt32();
            U5 = wrapper.ReadUInt16();
        }

        /// <summary>
        /// Writes the four uint fields, then the ushort field, mirroring Read.
        /// </summary>
        public override void Write(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            wrapper.Write(_u1);
            wrapper.Write(_u2);
            wrapper.Write(_u3);
            wrapper.Write(_u4);
            wrapper.Write(_u5);
        }

        #endregion


    }

    /// <summary>
    /// Event body of three uint values, U1 to U3, in stream order.
    /// </summary>
    public class UnmuteLocomotionSoundEventData : ClipEventData
    {
        #region Private Fields

        private uint _u1;

        private uint _u2;

        private uint _u3;

        #endregion


        #region Public Properties

        public override ClipEventType Type => ClipEventType.UnmuteLocomotionSoundEvent;

        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value)
                {
                    return;
                }

                _u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U2
        {
            get => _u2;
            set
            {
                if (_u2 == value)
                {
                    return;
                }

                _u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U3
        {
            get => _u3;
            set
            {
                if (_u3 == value)
                {
                    return;
                }

                _u3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        #endregion


        #region Public Methods and Operators

        /// <summary>
        /// Reads the three values in order through the setters.
        /// </summary>
        public override void Read(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            U1 = wrapper.ReadUInt32();
            U2 = wrapper.ReadUInt32();
            U3 = wrapper.ReadUInt32();
        }

        /// <summary>
        /// Writes the three fields in Read's order, without change tracking.
        /// </summary>
        public override void Write(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            wrapper.Write(_u1);
            wrapper.Write(_u2);
            wrapper.Write(_u3);
        }

        #endregion


    }

    /// <summary>
    /// Event body of five uint values, U1 to U5, in stream order.
    /// </summary>
    public class DisableTerrainAlignmentFrameRangeData : ClipEventData
    {
        #region Private Fields

        private uint _u1;

        private uint _u2;

        private uint _u3;

        private uint _u4;

        private uint _u5;

        #endregion

        #region Public Properties

        public override ClipEventType Type => ClipEventType.DisableTerrainAlignmentFrameRange;

        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value)
                {
                    return;
                }

                _u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U2
        {
            get => _u2;
            set
            {
                if (_u2 == value)
                {
                    return;
                }

                _u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U3
        {
            get => _u3;
            set
            {
                if (_u3 == value)
                {
                    return;
                }

                _u3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U4
        {
            get => _u4;
            set
            {
                if (_u4 == value)
                {
                    return;
                }

                _u4 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U5
        {
            get => _u5;
            set
            {
                if (_u5 == value)
                {
                    return;
                }

                _u5 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        #endregion


        #region Public Methods and Operators

        /// <summary>
        /// Reads the five values in order through the setters.
        /// </summary>
        public override void Read(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            U1 = wrapper.ReadUInt32();
            U2 = wrapper.ReadUInt32();
            U3 = wrapper.ReadUInt32();
            U4 = wrapper.ReadUInt32();
            U5 = wrapper.ReadUInt32();
        }

        /// <summary>
        /// Writes the five fields in Read's order, without change tracking.
        /// </summary>
        public override void Write(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            wrapper.Write(_u1);
            wrapper.Write(_u2);
            wrapper.Write(_u3);
            wrapper.Write(_u4);
            wrapper.Write(_u5);
        }

        #endregion
    }

    /// <summary>
    /// Event body of three uint values, with the same layout as UnmuteLocomotionSoundEventData but
    /// its own tag.
    /// </summary>
    public class MuteLocomotionSoundEventData : ClipEventData
    {
        #region Private Fields

        private uint _u1;

        private uint _u2;

        private uint _u3;

        #endregion

        #region Public Properties

        public override ClipEventType Type => ClipEventType.MuteLocomotionSoundEvent;

        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value)
                {
                    return;
                }

                _u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U2
        {
            get => _u2;
            set
            {
                if (_u2 == value)
                {
                    return;
                }

                _u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U3
        {
            get => _u3;
            set
            {
                if (_u3 == value)
                {
                    return;
                }

                _u3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Reads the three values in order through the setters.
        /// </summary>
        public override void Read(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            U1 = wrapper.ReadUInt32();
            U2 = wrapper.ReadUInt32();
            U3 = wrapper.ReadUInt32();
        }

        /// <summary>
        /// Writes the three fields in Read's order, without change tracking.
        /// </summary>
        public override void Write(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            wrapper.Write(_u1);
            wrapper.Write(_u2);
            wrapper.Write(_u3);
        }

        #endregion
    }

    /// <summary>
    /// Event body of two uint values, U1 and U2, in stream order.
    /// </summary>
    public class PreFootstepEventData : ClipEventData
    {
        #region Private Fields

        private uint _u1;

        private uint _u2;

        #endregion


        #region Public Properties

        public override ClipEventType Type => ClipEventType.PreFootstepEvent;

        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value)
                {
                    return;
                }

                _u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint U2
        {
            get => _u2;
            set
            {
                if (_u2 == value)
                {
                    return;
                }

                _u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Reads both values in order through the setters.
        /// </summary>
        public override void Read(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            U1 = wrapper.ReadUInt32();
            U2 = wrapper.ReadUInt32();
        }

        /// <summary>
        /// Writes both fields in Read's order, without change tracking.
        /// </summary>
        public override void Write(Stream stream)
        {
            BinaryStreamWrapper wrapper = new(stream);
            wrapper.Write(_u1);
            wrapper.Write(_u2);
        }

        #endregion
    }
    #endregion ClipEventData

    #region SyncPointOverride
    /// <summary>
    /// Plain data holder for one override group. Unlike the event classes it has no change
    /// tracking, so editing it or its list does not set the resource's IsChanged.
    /// </summary>
    public class SyncPointSchemaOverride
    {
        /// <summary>
        /// Creates an empty Overrides list so the resource's Read can append entries without a null
        /// check.
        /// </summary>
        public SyncPointSchemaOverride()
        {
            Overrides = new();
        }

        /// <summary>
        /// Read and written as a ulong placed directly ahead of the group's entry count.
        /// </summary>
        public ulong BaseSyncPointSchema { get; set; }

        /// <summary>
        /// The resource's Read appends to this list, and Write iterates it and takes its Count, so
        /// it must be non-null by the time Write runs.
        /// </summary>
        public List<SyncPoint> Overrides { get; set; }
    }
    #endregion
}
