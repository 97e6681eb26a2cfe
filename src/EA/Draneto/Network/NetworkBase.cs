/*
 * Defines protobuf-net message classes that describe a route: nodes with transforms and surfaces,
 * goal points, 2D polygons, and timed route events with portal, opacity and controller payloads.
 * Every class derives from ViewModelBase and uses the same property pattern. Each setter compares
 * the new value with the current one and returns early if they are equal. Otherwise it stores the
 * value, sets IsChanged and raises OnPropertyChanged with the property's name. Optional scalars
 * live in nullable backing fields, and their ShouldSerialize and Reset methods let protobuf-net
 * tell "never set" apart from an explicit value. Each class also keeps an extension object so that
 * wire fields it does not declare survive a read followed by a write.
 */
using System.Collections.Generic;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    /// <summary>
    /// Route node with a required transform and time, plus optional action, walk style, surface,
    /// portal and object ids and a procedural flag; optional scalars read as 0 or false while
    /// unset.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class RouteNode : ViewModelBase, ProtoBuf.IExtensible
    {
        /// <summary>
        /// Created on demand by protobuf-net's Extensible helper; it holds fields read from the
        /// wire that this class does not declare, so re-serializing the object writes them back
        /// out.
        /// </summary>
        private ProtoBuf.IExtension __pbn__extensionData;
        private Transform location__field;
        private float time__field;
        /// <summary>
        /// A null here means "never set": action then reads 0 and ShouldSerializeaction returns
        /// false, so member 3 is left out of the output.
        /// </summary>
        private uint? __pbn__action;
        private uint? __pbn__walkstyle;
        private SurfaceId routing_surface_id__field;
        private ulong? __pbn__portal_object_id;
        private RouteNodeData node_data__field;
        private ulong? __pbn__surface_object_id;
        private bool? __pbn__is_procedural;

        /// <summary>
        /// Explicit interface member; the field is passed by ref so the helper can create and store
        /// the extension object on first use when createIfMissing is true, and return that same
        /// object on later calls.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        /// <summary>
        /// IsRequired makes protobuf-net write this member even when it holds its default value.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public Transform location
        {
            get { return this.location__field; }
            set
            {
                // object.Equals treats two nulls as equal and otherwise defers to the value's own
                // Equals, so assigning the same or an equal transform raises no notification.
                if (object.Equals(this.location__field, value))
                    return;
                // The field is assigned before IsChanged and OnPropertyChanged so that any handler
                // reading location sees the new value.
                this.location__field = value;
                IsChanged = true;
                OnPropertyChanged("location");
            }
        }

        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public float time
        {
            get { return this.time__field; }
            set
            {
                // Plain float ==: assigning NaN over NaN never matches, so it always counts as a
                // change, while 0 and -0 compare equal, so switching between them is ignored.
                if (this.time__field == value)
                    return;
                this.time__field = value;
                IsChanged = true;
                OnPropertyChanged("time");
            }
        }

        /// <summary>
        /// The DefaultValue of 0 matches what the getter returns for an unset field.
        /// </summary>
        [ProtoBuf.ProtoMember(3), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint action
        {
            get { return this.__pbn__action.GetValueOrDefault(); }
            set
            {
                // The comparison goes through the getter, not the backing field. While unset,
                // action reads 0, so assigning 0 returns early, __pbn__action stays null and
                // member 3 is not written. Assigning 5 and then 0 stores an explicit 0, and
                // ShouldSerializeaction stays true.
                if (this.action == value)
                    return;
                this.__pbn__action = value;
                IsChanged = true;
                OnPropertyChanged("action");
            }
        }

        /// <summary>
        /// protobuf-net finds this method by name and writes member 3 only when it returns true,
        /// which is after any assignment that got past the early return.
        /// </summary>
        public bool ShouldSerializeaction() => this.__pbn__action != null;

        /// <summary>
        /// Returns the field to "unset" without setting IsChanged or raising OnPropertyChanged, so
        /// listeners are not told that action now reads 0.
        /// </summary>
        public void Resetaction() => this.__pbn__action = null;

        /// <summary>
        /// Same optional pattern as action: walkstyle reads 0 while unset, and assigning 0 to an
        /// unset field stores nothing.
        /// </summary>
        [ProtoBuf.ProtoMember(4), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint walkstyle
        {
            get { return this.__pbn__walkstyle.GetValueOrDefault(); }
            set
            {
                if (this.walkstyle == value)
                    return;
                this.__pbn__walkstyle = value;
                IsChanged = true;
                OnPropertyChanged("walkstyle");
            }
        }

        public bool ShouldSerializewalkstyle() => this.__pbn__walkstyle != null;

        public void Resetwalkstyle() => this.__pbn__walkstyle = null;

        /// <summary>
        /// This member has no nullable wrapper and is not required; a null reference is simply not
        /// written.
        /// </summary>
        [ProtoBuf.ProtoMember(5)]
        public SurfaceId routing_surface_id
        {
            get { return this.routing_surface_id__field; }
            set
            {
                if (object.Equals(this.routing_surface_id__field, value))
                    return;
                this.routing_surface_id__field = value;
                IsChanged = true;
                OnPropertyChanged("routing_surface_id");
            }
        }

        /// <summary>
        /// DefaultValue takes the type plus the string "0", which the attribute converts to a ulong
        /// zero; this matches GetValueOrDefault for an unset field.
        /// </summary>
        [ProtoBuf.ProtoMember(6), global::System.ComponentModel.DefaultValue(typeof(ulong), "0")]
        public ulong portal_object_id
        {
            get { return this.__pbn__portal_object_id.GetValueOrDefault(); }
            set
            {
                if (this.portal_object_id == value)
                    return;
                this.__pbn__portal_object_id = value;
                IsChanged = true;
                OnPropertyChanged("portal_object_id");
            }
        }

        public bool ShouldSerializeportal_object_id() => this.__pbn__portal_object_id != null;

        public void Resetportal_object_id() => this.__pbn__portal_object_id = null;

        /// <summary>
        /// Changes made inside the existing node_data instance do not pass through this setter, so
        /// they neither set IsChanged here nor raise a notification for node_data.
        /// </summary>
        [ProtoBuf.ProtoMember(7)]
        public RouteNodeData node_data
        {
            get { return this.node_data__field; }
            set
            {
                if (object.Equals(this.node_data__field, value))
                    return;
                this.node_data__field = value;
                IsChanged = true;
                OnPropertyChanged("node_data");
            }
        }

        /// <summary>
        /// surface_object_id follows the same presence rules as portal_object_id: it reads 0 while
        /// unset and is written only after a real assignment.
        /// </summary>
        [ProtoBuf.ProtoMember(8), global::System.ComponentModel.DefaultValue(typeof(ulong), "0")]
        public ulong surface_object_id
        {
            get { return this.__pbn__surface_object_id.GetValueOrDefault(); }
            set
            {
                if (this.surface_object_id == value)
                    return;
                this.__pbn__surface_object_id = value;
                IsChanged = true;
                OnPropertyChanged("surface_object_id");
            }
        }

        public bool ShouldSerializesurface_object_id() => this.__pbn__surface_object_id != null;

        public void Resetsurface_object_id() => this.__pbn__surface_object_id = null;

        /// <summary>
        /// is_procedural reads false while unset, and assigning false to an unset node leaves it
        /// unset and unwritten.
        /// </summary>
        [ProtoBuf.ProtoMember(9), global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_procedural
        {
            get { return this.__pbn__is_procedural.GetValueOrDefault(); }
            set
            {
                if (this.is_procedural == value)
                    return;
                this.__pbn__is_procedural = value;
                IsChanged = true;
                OnPropertyChanged("is_procedural");
            }
        }

        public bool ShouldSerializeis_procedural() => this.__pbn__is_procedural != null;

        public void Resetis_procedural() => this.__pbn__is_procedural = null;
    }

    /// <summary>
    /// Location has no required members: transform, level, parent id, joint and slot hashes and
    /// surface id are all optional, and the scalars read 0 while absent.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class Location : ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        private Transform transform__field;
        /// <summary>
        /// level is a signed int. With protobuf-net's default int encoding, a negative value is
        /// sign-extended and takes ten bytes on the wire.
        /// </summary>
        private int? __pbn__level;
        private ulong? __pbn__parent_id;
        private uint? __pbn__joint_name_hash;
        private uint? __pbn__slot_hash;
        private SurfaceId surface_id__field;

        /// <summary>
        /// Same extension-object hook as RouteNode, keeping unknown fields across a round trip.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        /// <summary>
        /// Without IsRequired, a null transform is omitted from the output.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public Transform transform
        {
            get { return this.transform__field; }
            set
            {
                if (object.Equals(this.transform__field, value))
                    return;
                this.transform__field = value;
                IsChanged = true;
                OnPropertyChanged("transform");
            }
        }

        /// <summary>
        /// Unlike RouteNode's optional scalars, these members carry no DefaultValue attribute;
        /// presence is tracked only through the nullable field and its ShouldSerialize method.
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public int level
        {
            get { return this.__pbn__level.GetValueOrDefault(); }
            set
            {
                if (this.level == value)
                    return;
                this.__pbn__level = value;
                IsChanged = true;
                OnPropertyChanged("level");
            }
        }

        public bool ShouldSerializelevel() => this.__pbn__level != null;

        /// <summary>
        /// Resetting level makes it read 0 again but raises no notification, even when it
        /// previously held a nonzero value.
        /// </summary>
        public void Resetlevel() => this.__pbn__level = null;

        /// <summary>
        /// Through the getter, an unset parent_id and an explicit 0 look the same; only
        /// ShouldSerializeparent_id tells them apart.
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public ulong parent_id
        {
            get { return this.__pbn__parent_id.GetValueOrDefault(); }
            set
            {
                if (this.parent_id == value)
                    return;
                this.__pbn__parent_id = value;
                IsChanged = true;
                OnPropertyChanged("parent_id");
            }
        }

        public bool ShouldSerializeparent_id() => this.__pbn__parent_id != null;

        public void Resetparent_id() => this.__pbn__parent_id = null;

        /// <summary>
        /// joint_name_hash and slot_hash below use the same nullable pattern: they read 0 while
        /// unset, and assigning 0 to an unset field stores nothing.
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public uint joint_name_hash
        {
            get { return this.__pbn__joint_name_hash.GetValueOrDefault(); }
            set
            {
                if (this.joint_name_hash == value)
                    return;
                this.__pbn__joint_name_hash = value;
                IsChanged = true;
                OnPropertyChanged("joint_name_hash");
            }
        }

        public bool ShouldSerializejoint_name_hash() => this.__pbn__joint_name_hash != null;

        public void Resetjoint_name_hash() => this.__pbn__joint_name_hash = null;

        [ProtoBuf.ProtoMember(5)]
        public uint slot_hash
        {
            get { return this.__pbn__slot_hash.GetValueOrDefault(); }
            set
            {
                if (this.slot_hash == value)
                    return;
                this.__pbn__slot_hash = value;
                IsChanged = true;
                OnPropertyChanged("slot_hash");
            }
        }

        public bool ShouldSerializeslot_hash() => this.__pbn__slot_hash != null;

        public void Resetslot_hash() => this.__pbn__slot_hash = null;

        /// <summary>
        /// surface_id is compared with object.Equals like the other reference members, so an equal
        /// value raises no change.
        /// </summary>
        [ProtoBuf.ProtoMember(6)]
        public SurfaceId surface_id
        {
            get { return this.surface_id__field; }
            set
            {
                if (object.Equals(this.surface_id__field, value))
                    return;
                this.surface_id__field = value;
                IsChanged = true;
                OnPropertyChanged("surface_id");
            }
        }
    }

    /// <summary>
    /// GoalPoint has a required transform plus weight and radius, which fall back to nonzero values
    /// rather than 0 while unset.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class GoalPoint : ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        private Transform location__field;
        private float? __pbn__weight;
        private float? __pbn__radius;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public Transform location
        {
            get { return this.location__field; }
            set
            {
                if (object.Equals(this.location__field, value))
                    return;
                this.location__field = value;
                IsChanged = true;
                OnPropertyChanged("location");
            }
        }

        /// <summary>
        /// Unset weight reads 1, matching DefaultValue(1F). Assigning 1 to a new GoalPoint returns
        /// early, __pbn__weight stays null and weight is not written. Assigning 2 and then 1 stores
        /// an explicit 1, which is written.
        /// </summary>
        [ProtoBuf.ProtoMember(2), global::System.ComponentModel.DefaultValue(1F)]
        public float weight
        {
            // The fallback is written with ?? because it is 1, not the 0 that GetValueOrDefault
            // would give.
            get { return this.__pbn__weight ?? 1; }
            set
            {
                if (this.weight == value)
                    return;
                this.__pbn__weight = value;
                IsChanged = true;
                OnPropertyChanged("weight");
            }
        }

        public bool ShouldSerializeweight() => this.__pbn__weight != null;

        public void Resetweight() => this.__pbn__weight = null;

        /// <summary>
        /// The DefaultValue attribute and the getter's fallback carry the same literal; together
        /// they define what an unset radius reads as and what protobuf-net treats as its default.
        /// </summary>
        [ProtoBuf.ProtoMember(3), global::System.ComponentModel.DefaultValue(0.123F)]
        public float radius
        {
            get { return this.__pbn__radius ?? 0.123F; }
            set
            {
                // Assigning 0.123F to an unset radius hits this early return, so the value stays
                // implicit and is not serialized.
                if (this.radius == value)
                    return;
                this.__pbn__radius = value;
                IsChanged = true;
                OnPropertyChanged("radius");
            }
        }

        public bool ShouldSerializeradius() => this.__pbn__radius != null;

        /// <summary>
        /// Reset makes radius read 0.123F again without setting IsChanged or raising a
        /// notification.
        /// </summary>
        public void Resetradius() => this.__pbn__radius = null;
    }

    /// <summary>
    /// RoutePoint holds a single required 2D position; RoutePolygon.points is a list of these.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class RoutePoint : ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        private Vector2 pos__field;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public Vector2 pos
        {
            get { return this.pos__field; }
            set
            {
                // Same object.Equals check as the other non-scalar members, so an equal position
                // raises no change.
                if (object.Equals(this.pos__field, value))
                    return;
                this.pos__field = value;
                IsChanged = true;
                OnPropertyChanged("pos");
            }
        }
    }

    /// <summary>
    /// RoutePolygon pairs a list of points with the routing surface they belong to.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class RoutePolygon : ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        private SurfaceId routing_surface_id__field;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        /// <summary>
        /// Wire identity comes from the member number, not from declaration order:
        /// routing_surface_id is field 2 although it is declared before points.
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public SurfaceId routing_surface_id
        {
            get { return this.routing_surface_id__field; }
            set
            {
                if (object.Equals(this.routing_surface_id__field, value))
                    return;
                this.routing_surface_id__field = value;
                IsChanged = true;
                OnPropertyChanged("routing_surface_id");
            }
        }

        /// <summary>
        /// The list is get-only and created along with the object, and protobuf-net appends decoded
        /// points into it. Adding or removing points runs no setter, so it never sets IsChanged or
        /// raises OnPropertyChanged.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public List<RoutePoint> points { get; } = new List<RoutePoint>();
    }

    /// <summary>
    /// RoutePolygons wraps a single repeated list of polygons.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class RoutePolygons : ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        /// <summary>
        /// As with points, deserializing into an existing instance appends polygons to this list
        /// rather than replacing its contents, and list edits set no change flag.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public List<RoutePolygon> polygons { get; } = new List<RoutePolygon>();
    }

    /// <summary>
    /// RouteEvent has an optional id, a required type and time, an optional duration, tag and
    /// skippable flag, and optional raw data bytes.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class RouteEvent : ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        private ulong? __pbn__id;
        /// <summary>
        /// Inside this class, Type names the nested enum below, which hides System.Type.
        /// </summary>
        private Type type__field;
        private float time__field;
        private float? __pbn__duration;
        private ulong? __pbn__tag;
        private bool? __pbn__skippable;
        private byte[] __pbn__data;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        /// <summary>
        /// The id reads 0 while unset; assigning 0 to an unset id stores nothing, so the id is not
        /// written.
        /// </summary>
        [ProtoBuf.ProtoMember(1), global::System.ComponentModel.DefaultValue(typeof(ulong), "0")]
        public ulong id
        {
            get { return this.__pbn__id.GetValueOrDefault(); }
            set
            {
                if (this.id == value)
                    return;
                this.__pbn__id = value;
                IsChanged = true;
                OnPropertyChanged("id");
            }
        }

        public bool ShouldSerializeid() => this.__pbn__id != null;

        public void Resetid() => this.__pbn__id = null;

        /// <summary>
        /// This is a required enum member, so it is written even when it holds PORTAL_ENTER, the 0
        /// value.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public Type type
        {
            get { return this.type__field; }
            set
            {
                // Enum values compare by their underlying number with ==, so no object.Equals call
                // is needed.
                if (this.type__field == value)
                    return;
                this.type__field = value;
                IsChanged = true;
                OnPropertyChanged("type");
            }
        }

        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public float time
        {
            get { return this.time__field; }
            set
            {
                if (this.time__field == value)
                    return;
                this.time__field = value;
                IsChanged = true;
                OnPropertyChanged("time");
            }
        }

        /// <summary>
        /// duration reads 0 while unset; it has the same presence rules as the other optional
        /// floats.
        /// </summary>
        [ProtoBuf.ProtoMember(4), global::System.ComponentModel.DefaultValue(default(float))]
        public float duration
        {
            get { return this.__pbn__duration.GetValueOrDefault(); }
            set
            {
                if (this.duration == value)
                    return;
                this.__pbn__duration = value;
                IsChanged = true;
                OnPropertyChanged("duration");
            }
        }

        public bool ShouldSerializeduration() => this.__pbn__duration != null;

        public void Resetduration() => this.__pbn__duration = null;

        /// <summary>
        /// tag is optional and reads 0 while unset; an explicit 0 is written only after an
        /// assignment that got past the early return.
        /// </summary>
        [ProtoBuf.ProtoMember(5), global::System.ComponentModel.DefaultValue(typeof(ulong), "0")]
        public ulong tag
        {
            get { return this.__pbn__tag.GetValueOrDefault(); }
            set
            {
                if (this.tag == value)
                    return;
                this.__pbn__tag = value;
                IsChanged = true;
                OnPropertyChanged("tag");
            }
        }

        public bool ShouldSerializetag() => this.__pbn__tag != null;

        public void Resettag() => this.__pbn__tag = null;

        /// <summary>
        /// skippable reads true while unset. Assigning false stores false and marks it for
        /// serialization, while assigning true to an unset event does nothing.
        /// </summary>
        [ProtoBuf.ProtoMember(6), global::System.ComponentModel.DefaultValue(true)]
        public bool skippable
        {
            get { return this.__pbn__skippable ?? true; }
            set
            {
                if (this.skippable == value)
                    return;
                this.__pbn__skippable = value;
                IsChanged = true;
                OnPropertyChanged("skippable");
            }
        }

        public bool ShouldSerializeskippable() => this.__pbn__skippable != null;

        public void Resetskippable() => this.__pbn__skippable = null;

        /// <summary>
        /// A null array means absent. The getter returns the stored array itself, so a caller that
        /// edits its bytes changes this event without setting IsChanged.
        /// </summary>
        [ProtoBuf.ProtoMember(7)]
        public byte[] data
        {
            get { return this.__pbn__data; }
            set
            {
                // object.Equals compares arrays by reference: a new array with identical bytes
                // counts as a change, while editing the stored array and assigning it back returns
                // early.
                if (object.Equals(this.data, value))
                    return;
                this.__pbn__data = value;
                IsChanged = true;
                OnPropertyChanged("data");
            }
        }

        /// <summary>
        /// Presence for data is simply non-null; an empty array is still written as a zero-length
        /// field.
        /// </summary>
        public bool ShouldSerializedata() => this.__pbn__data != null;

        public void Resetdata() => this.__pbn__data = null;

        /// <summary>
        /// The nested enum is marked ProtoContract itself; because its values start at 0, an unset
        /// type field reads PORTAL_ENTER.
        /// </summary>
        [ProtoBuf.ProtoContract()]
        public enum Type
        {
            PORTAL_ENTER = 0,
            PORTAL_EXIT = 1,
            PORTAL_CHANGE_OPACITY = 2,
            CONTROLLER_EVENT = 3,
            BARRIER_EVENT = 4,
        }
    }

    /// <summary>
    /// PortalEnterEvent has a required portal object id and an entering_front flag that reads true
    /// when absent.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class PortalEnterEvent : ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        private ulong portal_object_id__field;
        private bool? __pbn__entering_front;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        /// <summary>
        /// The backing field is a plain ulong with no presence tracking; the member is required, so
        /// it is always written, 0 included.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong portal_object_id
        {
            get { return this.portal_object_id__field; }
            set
            {
                if (this.portal_object_id__field == value)
                    return;
                this.portal_object_id__field = value;
                IsChanged = true;
                OnPropertyChanged("portal_object_id");
            }
        }

        [ProtoBuf.ProtoMember(2), global::System.ComponentModel.DefaultValue(true)]
        public bool entering_front
        {
            // A fallback of true means an absent flag and an explicit true read the same;
            // ShouldSerializeentering_front distinguishes them.
            get { return this.__pbn__entering_front ?? true; }
            set
            {
                if (this.entering_front == value)
                    return;
                this.__pbn__entering_front = value;
                IsChanged = true;
                OnPropertyChanged("entering_front");
            }
        }

        public bool ShouldSerializeentering_front() => this.__pbn__entering_front != null;

        public void Resetentering_front() => this.__pbn__entering_front = null;
    }

    /// <summary>
    /// PortalExitEvent carries only a required portal object id, with the same always-written rule
    /// as in PortalEnterEvent.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class PortalExitEvent : ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        private ulong portal_object_id__field;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong portal_object_id
        {
            get { return this.portal_object_id__field; }
            set
            {
                if (this.portal_object_id__field == value)
                    return;
                this.portal_object_id__field = value;
                IsChanged = true;
                OnPropertyChanged("portal_object_id");
            }
        }
    }

    /// <summary>
    /// PortalChangeOpacityEvent has three optional members (object id, opacity, duration), each
    /// reading 0 when absent.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class PortalChangeOpacityEvent : ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        private ulong? __pbn__object_id;
        private float? __pbn__opacity;
        private float? __pbn__duration;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        /// <summary>
        /// FixedSize writes object_id as a fixed 8-byte value instead of a varint. Every id costs 8
        /// bytes, so small ids take more space and ids needing nine or ten varint bytes take less.
        /// The reading side must use the same format for this field.
        /// </summary>
        [ProtoBuf.ProtoMember(1, DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public ulong object_id
        {
            get { return this.__pbn__object_id.GetValueOrDefault(); }
            set
            {
                if (this.object_id == value)
                    return;
                this.__pbn__object_id = value;
                IsChanged = true;
                OnPropertyChanged("object_id");
            }
        }

        public bool ShouldSerializeobject_id() => this.__pbn__object_id != null;

        public void Resetobject_id() => this.__pbn__object_id = null;

        /// <summary>
        /// opacity has no DefaultValue attribute; while unset it reads 0, and assigning 0 to an
        /// unset field stores nothing.
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public float opacity
        {
            get { return this.__pbn__opacity.GetValueOrDefault(); }
            set
            {
                if (this.opacity == value)
                    return;
                this.__pbn__opacity = value;
                IsChanged = true;
                OnPropertyChanged("opacity");
            }
        }

        public bool ShouldSerializeopacity() => this.__pbn__opacity != null;

        public void Resetopacity() => this.__pbn__opacity = null;

        /// <summary>
        /// This duration belongs to the opacity event and is separate from RouteEvent.duration; it
        /// follows the same nullable rules.
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public float duration
        {
            get { return this.__pbn__duration.GetValueOrDefault(); }
            set
            {
                if (this.duration == value)
                    return;
                this.__pbn__duration = value;
                IsChanged = true;
                OnPropertyChanged("duration");
            }
        }

        public bool ShouldSerializeduration() => this.__pbn__duration != null;

        public void Resetduration() => this.__pbn__duration = null;
    }

    /// <summary>
    /// ControllerEvent has a required object id, event id and data type, plus an optional byte
    /// payload.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class ControllerEvent : ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        private ulong object_id__field;
        private uint event_id__field;
        private uint data_type__field;
        private byte[] __pbn__data;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        /// <summary>
        /// object_id uses the default varint encoding here, unlike the FixedSize object_id in
        /// PortalChangeOpacityEvent.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong object_id
        {
            get { return this.object_id__field; }
            set
            {
                if (this.object_id__field == value)
                    return;
                this.object_id__field = value;
                IsChanged = true;
                OnPropertyChanged("object_id");
            }
        }

        [ProtoBuf.ProtoMember(2, IsRequired = true)]
        public uint event_id
        {
            get { return this.event_id__field; }
            set
            {
                if (this.event_id__field == value)
                    return;
                this.event_id__field = value;
                IsChanged = true;
                OnPropertyChanged("event_id");
            }
        }

        /// <summary>
        /// data_type is declared as uint, not as the nested DataType enum, so any number can be
        /// assigned; DataType's members name the values 0, 1 and 2.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true)]
        public uint data_type
        {
            get { return this.data_type__field; }
            set
            {
                if (this.data_type__field == value)
                    return;
                this.data_type__field = value;
                IsChanged = true;
                OnPropertyChanged("data_type");
            }
        }

        /// <summary>
        /// Same array handling as RouteEvent.data: presence is non-null, equality is by reference,
        /// and the stored array is handed out directly.
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public byte[] data
        {
            get { return this.__pbn__data; }
            set
            {
                if (object.Equals(this.data, value))
                    return;
                this.__pbn__data = value;
                IsChanged = true;
                OnPropertyChanged("data");
            }
        }

        public bool ShouldSerializedata() => this.__pbn__data != null;

        public void Resetdata() => this.__pbn__data = null;

        /// <summary>
        /// A plain enum marked ProtoContract; no member of this class is typed as DataType.
        /// </summary>
        [ProtoBuf.ProtoContract()]
        public enum DataType
        {
            UINT32 = 0,
            FLOAT = 1,
            ARB = 2,
        }
    }

    /// <summary>
    /// ControllerEventUInt32 holds one optional uint that reads 0 when absent.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class ControllerEventUInt32 : ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        private uint? __pbn__data;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoBuf.ProtoMember(1), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint data
        {
            get { return this.__pbn__data.GetValueOrDefault(); }
            set
            {
                // Assigning 0 to an unset value returns early, so ShouldSerializedata stays false
                // and nothing is written.
                if (this.data == value)
                    return;
                this.__pbn__data = value;
                IsChanged = true;
                OnPropertyChanged("data");
            }
        }

        public bool ShouldSerializedata() => this.__pbn__data != null;

        public void Resetdata() => this.__pbn__data = null;
    }

    /// <summary>
    /// ControllerEventFloat holds one optional float that reads 0 when absent.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class ControllerEventFloat : ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        private float? __pbn__data;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoBuf.ProtoMember(1), global::System.ComponentModel.DefaultValue(default(float))]
        public float data
        {
            get { return this.__pbn__data.GetValueOrDefault(); }
            set
            {
                // Float comparison again: NaN never equals itself, so assigning NaN always counts
                // as a change.
                if (this.data == value)
                    return;
                this.__pbn__data = value;
                IsChanged = true;
                OnPropertyChanged("data");
            }
        }

        public bool ShouldSerializedata() => this.__pbn__data != null;

        public void Resetdata() => this.__pbn__data = null;
    }

    /// <summary>
    /// ControllerEventARB holds one required byte array. Unlike the other data members, it has no
    /// nullable backing, ShouldSerialize or Reset method.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class ControllerEventARB : ViewModelBase, ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension __pbn__extensionData;
        private byte[] data__field;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        /// <summary>
        /// Because the member is required, protobuf-net writes it on every save instead of checking
        /// a ShouldSerialize method.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true)]
        public byte[] data
        {
            get { return this.data__field; }
            set
            {
                // Reference comparison on arrays: only the very same array instance, or null over
                // null, skips the change notification.
                if (object.Equals(this.data__field, value))
                    return;
                this.data__field = value;
                IsChanged = true;
                OnPropertyChanged("data");
            }
        }
    }
}
