/*
 * Defines three protobuf-net message types for tray metadata: one sim, a ranked stat attached to
 * that sim, and a household that holds a list of sims. Each type is also a view model, so a setter
 * that really changes a value sets IsChanged and raises a property-change notification. Optional
 * scalars are kept in nullable or null-able backing fields, so the ShouldSerialize and Reset pairs
 * can tell an unset field from one set to its default, while the getters hide that by returning 0,
 * false or an empty string. Repeated fields are get-only lists created with the object. Fields
 * read from the wire without a matching member are kept in the IExtensible extension data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using global::EA.Draneto.Persistence;
using global::ProtoBuf;
using global::SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    /// <summary>
    /// One sim's tray record. Message-typed members such as the trackers, aspiration info, fame and
    /// pronouns have no ShouldSerialize or Reset method; their null backing field stands for
    /// absent.
    /// </summary>
    [ProtoContract]
    public class TraySimMetadata : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Created lazily through GetExtensionObject and holds wire fields that no ProtoMember here
        /// claims, so they can be written back out.
        /// </summary>
        private IExtension __pbn__extensionData;

        /// <summary>
        /// Reference-typed backing fields start null, and the property returns them as they are,
        /// with no default object substituted.
        /// </summary>
        private PersistableTraitTracker __pbn__trait_tracker;

        private PersistableGenealogyTracker __pbn__genealogy_tracker;

        private string __pbn__first_name;

        private string __pbn__last_name;

        /// <summary>
        /// A null value means the field was never set; the id getter reports that as 0 and
        /// ShouldSerializeid reports it as absent.
        /// </summary>
        private ulong? __pbn__id;

        private uint? __pbn__gender;

        private ulong? __pbn__aspirationId;

        private uint? __pbn__age;

        private WebAspirationInfo __pbn__web_aspiration_info;

        private uint? __pbn__species;

        private bool? __pbn__is_custom_gender;

        private uint? __pbn__occult_types;

        private string __pbn__breed_name;

        private uint? __pbn__breed_name_key;

        private TrayRankedStatMetadata __pbn__fame;

        private PersistableTraitTracker __pbn__like_trait_tracker;

        private PersistableTraitTracker __pbn__dislike_trait_tracker;

        private SimPronounList __pbn__custom_pronoun;

        /// <summary>
        /// Implemented explicitly, so it is reachable only through IExtensible;
        /// Extensible.GetExtensionObject allocates the store only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public PersistableTraitTracker trait_tracker
        {
            get
            {
                return this.__pbn__trait_tracker;
            }
            set
            {
                // object.Equals handles null on either side, so assigning null over null, or the
                // same instance again, is a silent no-op that leaves IsChanged as it was.
                if (object.Equals(this.__pbn__trait_tracker, value))
                {
                    return;
                }
                this.__pbn__trait_tracker = value;
                IsChanged = true;
                // The name string must match the property name exactly, or bound views will not
                // refresh.
                OnPropertyChanged("trait_tracker");
            }
        }

        [ProtoMember(2)]
        public PersistableGenealogyTracker genealogy_tracker
        {
            get
            {
                return this.__pbn__genealogy_tracker;
            }
            set
            {
                if (object.Equals(this.__pbn__genealogy_tracker, value))
                {
                    return;
                }
                this.__pbn__genealogy_tracker = value;
                IsChanged = true;
                OnPropertyChanged("genealogy_tracker");
            }
        }

        [ProtoMember(3), DefaultValue("")]
        public string first_name
        {
            get
            {
                // Callers see "" for both an unset name and an empty one; use
                // ShouldSerializefirst_name to tell them apart.
                return this.__pbn__first_name ?? "";
            }
            set
            {
                // This compares against the raw field, not the getter. With the field null,
                // setting "" is therefore a change: the field becomes "", IsChanged is set, and
                // ShouldSerializefirst_name turns true even though the getter still returns "".
                if (string.Equals(this.__pbn__first_name, value, global::System.StringComparison.Ordinal))
                {
                    return;
                }
                this.__pbn__first_name = value;
                IsChanged = true;
                OnPropertyChanged("first_name");
            }
        }

        /// <summary>
        /// protobuf-net looks up ShouldSerialize plus the member name by convention, and writes
        /// field 3 only when this returns true.
        /// </summary>
        public bool ShouldSerializefirst_name() => this.__pbn__first_name != null;

        /// <summary>
        /// Reset methods clear the field straight away, without setting IsChanged or raising a
        /// notification, so the view is not told the value went back to its default.
        /// </summary>
        public void Resetfirst_name()
        {
            this.__pbn__first_name = null;
        }

        [ProtoMember(4), DefaultValue("")]
        public string last_name
        {
            get
            {
                return this.__pbn__last_name ?? "";
            }
            set
            {
                if (string.Equals(this.__pbn__last_name, value, global::System.StringComparison.Ordinal))
                {
                    return;
                }
                this.__pbn__last_name = value;
                IsChanged = true;
                OnPropertyChanged("last_name");
            }
        }

        public bool ShouldSerializelast_name() => this.__pbn__last_name != null;

        public void Resetlast_name()
        {
            this.__pbn__last_name = null;
        }

        [ProtoMember(5)]
        public ulong id
        {
            get
            {
                return this.__pbn__id ?? 0uL;
            }
            set
            {
                // Unlike the string setters, this compares against the getter. With the field
                // null, setting 0 matches the getter's 0 and does nothing, so the id stays unset
                // and is not serialized; only a nonzero value can make it present.
                if (id != value)
                {
                    this.__pbn__id = value;
                    IsChanged = true;
                    OnPropertyChanged("id");
                }
            }
        }

        /// <summary>
        /// True once any nonzero id has been stored, and it stays true even if 0 is assigned later,
        /// because 0 then differs from the stored value.
        /// </summary>
        public bool ShouldSerializeid() => this.__pbn__id.HasValue;

        public void Resetid()
        {
            this.__pbn__id = null;
        }

        [ProtoMember(6)]
        public uint gender
        {
            get
            {
                return this.__pbn__gender ?? 0;
            }
            set
            {
                if (gender != value)
                {
                    this.__pbn__gender = value;
                    IsChanged = true;
                    OnPropertyChanged("gender");
                }
            }
        }

        public bool ShouldSerializegender() => this.__pbn__gender.HasValue;

        public void Resetgender()
        {
            this.__pbn__gender = null;
        }

        [ProtoMember(7)]
        public ulong aspirationId
        {
            get
            {
                return this.__pbn__aspirationId ?? 0uL;
            }
            set
            {
                if (aspirationId != value)
                {
                    this.__pbn__aspirationId = value;
                    IsChanged = true;
                    OnPropertyChanged("aspirationId");
                }
            }
        }

        public bool ShouldSerializeaspirationId() => this.__pbn__aspirationId.HasValue;

        public void ResetaspirationId()
        {
            this.__pbn__aspirationId = null;
        }

        /// <summary>
        /// A get-only list that deserialization fills in place; Add, Remove and Clear on it neither
        /// set IsChanged nor raise a notification.
        /// </summary>
        [ProtoMember(8)]
        public List<FamilyRelation> sim_relationships { get; } = new List<FamilyRelation>();

        [ProtoMember(9)]
        public uint age
        {
            get
            {
                return this.__pbn__age ?? 0;
            }
            set
            {
                if (age != value)
                {
                    this.__pbn__age = value;
                    IsChanged = true;
                    OnPropertyChanged("age");
                }
            }
        }

        public bool ShouldSerializeage() => this.__pbn__age.HasValue;

        public void Resetage()
        {
            this.__pbn__age = null;
        }

        /// <summary>
        /// Same in-place list rules as sim_relationships: never null, and never replaced, only
        /// mutated.
        /// </summary>
        [ProtoMember(10)]
        public List<WebTraitTracker> web_trait_tracker { get; } = new List<WebTraitTracker>();

        [ProtoMember(11)]
        public WebAspirationInfo web_aspiration_info
        {
            get
            {
                return this.__pbn__web_aspiration_info;
            }
            set
            {
                if (object.Equals(this.__pbn__web_aspiration_info, value))
                {
                    return;
                }
                this.__pbn__web_aspiration_info = value;
                IsChanged = true;
                OnPropertyChanged("web_aspiration_info");
            }
        }

        [ProtoMember(12)]
        public uint species
        {
            get
            {
                return this.__pbn__species ?? 0;
            }
            set
            {
                if (species != value)
                {
                    this.__pbn__species = value;
                    IsChanged = true;
                    OnPropertyChanged("species");
                }
            }
        }

        public bool ShouldSerializespecies() => this.__pbn__species.HasValue;

        public void Resetspecies()
        {
            this.__pbn__species = null;
        }

        [ProtoMember(13)]
        public bool is_custom_gender
        {
            get
            {
                return this.__pbn__is_custom_gender ?? false;
            }
            set
            {
                // With the field unset, assigning false equals the getter's false and is ignored,
                // so false is written only after the value was true at some point.
                if (is_custom_gender != value)
                {
                    this.__pbn__is_custom_gender = value;
                    IsChanged = true;
                    OnPropertyChanged("is_custom_gender");
                }
            }
        }

        public bool ShouldSerializeis_custom_gender() => this.__pbn__is_custom_gender.HasValue;

        public void Resetis_custom_gender()
        {
            this.__pbn__is_custom_gender = null;
        }

        [ProtoMember(14)]
        public uint occult_types
        {
            get
            {
                return this.__pbn__occult_types ?? 0;
            }
            set
            {
                if (occult_types != value)
                {
                    this.__pbn__occult_types = value;
                    IsChanged = true;
                    OnPropertyChanged("occult_types");
                }
            }
        }

        public bool ShouldSerializeoccult_types() => this.__pbn__occult_types.HasValue;

        public void Resetoccult_types()
        {
            this.__pbn__occult_types = null;
        }

        [ProtoMember(15), DefaultValue("")]
        public string breed_name
        {
            get
            {
                return this.__pbn__breed_name ?? "";
            }
            set
            {
                // The same ordinal raw-field comparison as first_name, so "" over an unset
                // breed_name marks the field present.
                if (string.Equals(this.__pbn__breed_name, value, global::System.StringComparison.Ordinal))
                {
                    return;
                }
                this.__pbn__breed_name = value;
                IsChanged = true;
                OnPropertyChanged("breed_name");
            }
        }

        public bool ShouldSerializebreed_name() => this.__pbn__breed_name != null;

        public void Resetbreed_name()
        {
            this.__pbn__breed_name = null;
        }

        [ProtoMember(16)]
        public uint breed_name_key
        {
            get
            {
                return this.__pbn__breed_name_key ?? 0;
            }
            set
            {
                // The getter comparison means a key of 0 cannot be recorded as explicitly set.
                if (breed_name_key != value)
                {
                    this.__pbn__breed_name_key = value;
                    IsChanged = true;
                    OnPropertyChanged("breed_name_key");
                }
            }
        }

        public bool ShouldSerializebreed_name_key() => this.__pbn__breed_name_key.HasValue;

        public void Resetbreed_name_key()
        {
            this.__pbn__breed_name_key = null;
        }

        /// <summary>
        /// Holds a nested TrayRankedStatMetadata message; replacing it with a new instance
        /// notifies, but changes made inside the existing instance only raise that instance's own
        /// notifications.
        /// </summary>
        [ProtoMember(17)]
        public TrayRankedStatMetadata fame
        {
            get
            {
                return this.__pbn__fame;
            }
            set
            {
                if (object.Equals(this.__pbn__fame, value))
                {
                    return;
                }
                this.__pbn__fame = value;
                IsChanged = true;
                OnPropertyChanged("fame");
            }
        }

        [ProtoMember(18)]
        public PersistableTraitTracker like_trait_tracker
        {
            get
            {
                return this.__pbn__like_trait_tracker;
            }
            set
            {
                if (object.Equals(this.__pbn__like_trait_tracker, value))
                {
                    return;
                }
                this.__pbn__like_trait_tracker = value;
                IsChanged = true;
                OnPropertyChanged("like_trait_tracker");
            }
        }

        /// <summary>
        /// Separate repeated field 19; its contents are independent of like_trait_tracker and
        /// follow the same in-place list rules.
        /// </summary>
        [ProtoMember(19)]
        public List<WebTraitTracker> web_like_trait_tracker { get; } = new List<WebTraitTracker>();

        [ProtoMember(20)]
        public PersistableTraitTracker dislike_trait_tracker
        {
            get
            {
                return this.__pbn__dislike_trait_tracker;
            }
            set
            {
                if (object.Equals(this.__pbn__dislike_trait_tracker, value))
                {
                    return;
                }
                this.__pbn__dislike_trait_tracker = value;
                IsChanged = true;
                OnPropertyChanged("dislike_trait_tracker");
            }
        }

        [ProtoMember(21)]
        public List<WebTraitTracker> web_dislike_trait_tracker { get; } = new List<WebTraitTracker>();

        [ProtoMember(22)]
        public List<RelationshipTrope> sim_tropes { get; } = new List<RelationshipTrope>();

        [ProtoMember(23)]
        public SimPronounList custom_pronoun
        {
            get
            {
                return this.__pbn__custom_pronoun;
            }
            set
            {
                if (object.Equals(this.__pbn__custom_pronoun, value))
                {
                    return;
                }
                this.__pbn__custom_pronoun = value;
                IsChanged = true;
                OnPropertyChanged("custom_pronoun");
            }
        }
    }
    /// <summary>
    /// A small stat message whose id field is required and whose value field is optional.
    /// </summary>
    [ProtoContract]
    public class TrayRankedStatMetadata : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        /// <summary>
        /// The id is not nullable and has no ShouldSerialize or Reset pair, which fits IsRequired:
        /// field 1 is always written, as 0 if never assigned.
        /// </summary>
        private ulong __pbn__id;

        private float? __pbn__value;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        /// <summary>
        /// Because the field is required, protobuf-net emits it even when it holds its default of
        /// 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ulong id
        {
            get
            {
                return this.__pbn__id;
            }
            set
            {
                if (this.__pbn__id != value)
                {
                    this.__pbn__id = value;
                    IsChanged = true;
                    OnPropertyChanged("id");
                }
            }
        }

        [ProtoMember(2)]
        public float value
        {
            get
            {
                return this.__pbn__value ?? 0f;
            }
            set
            {
                // Inside the setter, value is the incoming parameter and this.value is the
                // property getter. Assigning 0f while the field is unset is therefore a no-op. NaN
                // never equals itself, so assigning NaN always counts as a change and always
                // notifies.
                if (this.value != value)
                {
                    this.__pbn__value = value;
                    IsChanged = true;
                    OnPropertyChanged("value");
                }
            }
        }

        /// <summary>
        /// Distinguishes a stored 0f from an unset value, which the getter also reports as 0f.
        /// </summary>
        public bool ShouldSerializevalue() => this.__pbn__value.HasValue;

        public void Resetvalue()
        {
            this.__pbn__value = null;
        }
    }
    /// <summary>
    /// Household tray record: a list of sim records plus optional size and pending-baby counts.
    /// </summary>
    [ProtoContract]
    public class TrayHouseholdMetadata : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        private uint? __pbn__family_size;

        private uint? __pbn__pending_babies;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        /// <summary>
        /// Tag order, not declaration order, decides field numbers, so sim_data is field 2 although
        /// it is declared first. Nothing here keeps family_size in step with sim_data.Count; the
        /// two are set independently.
        /// </summary>
        [ProtoMember(2)]
        public List<TraySimMetadata> sim_data { get; } = new List<TraySimMetadata>();

        [ProtoMember(1)]
        public uint family_size
        {
            get
            {
                return this.__pbn__family_size ?? 0;
            }
            set
            {
                // With the field unset, setting 0 changes nothing, so an explicit family size of
                // zero is never serialized.
                if (family_size != value)
                {
                    this.__pbn__family_size = value;
                    IsChanged = true;
                    OnPropertyChanged("family_size");
                }
            }
        }

        public bool ShouldSerializefamily_size() => this.__pbn__family_size.HasValue;

        public void Resetfamily_size()
        {
            this.__pbn__family_size = null;
        }

        [ProtoMember(3)]
        public uint pending_babies
        {
            get
            {
                return this.__pbn__pending_babies ?? 0;
            }
            set
            {
                if (pending_babies != value)
                {
                    this.__pbn__pending_babies = value;
                    IsChanged = true;
                    OnPropertyChanged("pending_babies");
                }
            }
        }

        /// <summary>
        /// Reports presence only; a stored nonzero count stays present until Resetpending_babies
        /// clears it.
        /// </summary>
        public bool ShouldSerializepending_babies() => this.__pbn__pending_babies.HasValue;

        public void Resetpending_babies()
        {
            this.__pbn__pending_babies = null;
        }
    }
}
