/*
 * Defines protobuf-net message contracts that double as change-notifying view models, since every
 * class inherits ViewModelBase and implements IExtensible. Most single-valued members keep a
 * nullable or reference backing field, so whether a field is present is tracked apart from its
 * value. The getter turns absence into a default, the matching ShouldSerialize method tells
 * protobuf-net whether to write the member, and Reset clears presence. Setters return early on an
 * equal value; otherwise they store it, set IsChanged and raise OnPropertyChanged with the
 * member's name. Repeated members are get-only lists that deserialization fills in place.
 */
namespace EA.Draneto.Network
{
  /// <summary>
  /// Wire members 1 to 7; a freshly created instance has every field absent, so it writes no fields
  /// until something is assigned.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class SocialCandidateStatisticSubmessage : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds fields read from the wire whose numbers this class does not declare, so they survive a
    /// decode and re-encode; GetExtensionObject creates it lazily.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// Null means the field is absent and is not written.
    /// </summary>
    private byte[] __pbn__remote_id;
    
    [global::ProtoBuf.ProtoMember(1)]
    public byte[] remote_id
    {
        get { return __pbn__remote_id; }
        // object.Equals on two arrays compares references, so assigning a new array with identical
        // bytes still counts as a change, while editing the stored array in place raises nothing.
        set { if (object.Equals(this.remote_id, value)) return; __pbn__remote_id = value; IsChanged = true; OnPropertyChanged("remote_id"); }
    }
    /// <summary>
    /// protobuf-net calls ShouldSerialize followed by the member name before writing that member,
    /// and skips the member when this returns false.
    /// </summary>
    public bool ShouldSerializeremote_id() => __pbn__remote_id != null;
    /// <summary>
    /// Clears presence without touching IsChanged or raising OnPropertyChanged.
    /// </summary>
    public void Resetremote_id() => __pbn__remote_id = null;

    /// <summary>
    /// Nullable so that never set stays distinct from set to 0.
    /// </summary>
    private uint? __pbn__views_count;
    
    [global::ProtoBuf.ProtoMember(2)]
    public uint views_count
    {
        get { return __pbn__views_count ?? default(uint); }
        // The comparison goes through the getter, which reports 0 while the field is unset.
        // Assigning 0 to an unset field therefore returns early: the backing field stays null,
        // ShouldSerialize stays false and 0 is never written. Once another value is stored,
        // assigning 0 does store 0 and keeps the field present.
        set { if (views_count == value) return; __pbn__views_count = value; IsChanged = true; OnPropertyChanged("views_count"); }
    }
    public bool ShouldSerializeviews_count() => __pbn__views_count != null;
    public void Resetviews_count() => __pbn__views_count = null;

    private uint? __pbn__wins_count;
    
    [global::ProtoBuf.ProtoMember(3)]
    public uint wins_count
    {
        get { return __pbn__wins_count ?? default(uint); }
        set { if (wins_count == value) return; __pbn__wins_count = value; IsChanged = true; OnPropertyChanged("wins_count"); }
    }
    public bool ShouldSerializewins_count() => __pbn__wins_count != null;
    public void Resetwins_count() => __pbn__wins_count = null;

    private uint? __pbn__platform;
    
    [global::ProtoBuf.ProtoMember(4)]
    public uint platform
    {
        get { return __pbn__platform ?? default(uint); }
        // Any uint is accepted; no enumeration or range check constrains platform here.
        set { if (platform == value) return; __pbn__platform = value; IsChanged = true; OnPropertyChanged("platform"); }
    }
    public bool ShouldSerializeplatform() => __pbn__platform != null;
    public void Resetplatform() => __pbn__platform = null;

    private uint? __pbn__category;
    
    [global::ProtoBuf.ProtoMember(5)]
    public uint category
    {
        get { return __pbn__category ?? default(uint); }
        set { if (category == value) return; __pbn__category = value; IsChanged = true; OnPropertyChanged("category"); }
    }
    public bool ShouldSerializecategory() => __pbn__category != null;
    public void Resetcategory() => __pbn__category = null;

    private bool? __pbn__was_reported;
    
    [global::ProtoBuf.ProtoMember(6)]
    public bool was_reported
    {
        get { return __pbn__was_reported ?? default(bool); }
        // Same presence rule as the numeric fields: assigning false to an unset was_reported is a
        // no-op and leaves it unwritten.
        set { if (was_reported == value) return; __pbn__was_reported = value; IsChanged = true; OnPropertyChanged("was_reported"); }
    }
    public bool ShouldSerializewas_reported() => __pbn__was_reported != null;
    public void Resetwas_reported() => __pbn__was_reported = null;

    private ulong? __pbn__expires_epoch_sec;
    
    [global::ProtoBuf.ProtoMember(7)]
    public ulong expires_epoch_sec
    {
        // Reads as 0 when absent; nothing in this class converts it to a time or compares it with
        // the clock.
        get { return __pbn__expires_epoch_sec ?? default(ulong); }
        set { if (expires_epoch_sec == value) return; __pbn__expires_epoch_sec = value; IsChanged = true; OnPropertyChanged("expires_epoch_sec"); }
    }
    public bool ShouldSerializeexpires_epoch_sec() => __pbn__expires_epoch_sec != null;
    public void Resetexpires_epoch_sec() => __pbn__expires_epoch_sec = null;

    /// <summary>
    /// protobuf-net calls this explicit implementation to reach the unknown-field store; with
    /// createIfMissing false, a caller can look without allocating.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
  
  [global::ProtoBuf.ProtoContract()]
  public class SocialCandidatesMessage : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// Created once, readonly and exposed without a setter, so protobuf-net appends decoded
    /// candidates to this same list; adding or removing items does not set IsChanged or raise
    /// notifications.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SocialCandidateStatisticSubmessage> _candidates = new global::System.Collections.Generic.List<SocialCandidateStatisticSubmessage>();
    /// <summary>
    /// count is stored and written on its own; nothing here keeps it equal to candidates.Count.
    /// </summary>
    private uint? __pbn__count;

    [global::ProtoBuf.ProtoMember(1)]
    public uint count
    {
        get { return __pbn__count ?? default(uint); }
        set { if (count == value) return; __pbn__count = value; IsChanged = true; OnPropertyChanged("count"); }
    }
    public bool ShouldSerializecount() => __pbn__count != null;
    public void Resetcount() => __pbn__count = null;

    private uint? __pbn__platform_restriction;
    
    [global::ProtoBuf.ProtoMember(2)]
    public uint platform_restriction
    {
        get { return __pbn__platform_restriction ?? default(uint); }
        set { if (platform_restriction == value) return; __pbn__platform_restriction = value; IsChanged = true; OnPropertyChanged("platform_restriction"); }
    }
    public bool ShouldSerializeplatform_restriction() => __pbn__platform_restriction != null;
    public void Resetplatform_restriction() => __pbn__platform_restriction = null;

    private uint? __pbn__category_restriction;
    
    [global::ProtoBuf.ProtoMember(3)]
    public uint category_restriction
    {
        get { return __pbn__category_restriction ?? default(uint); }
        set { if (category_restriction == value) return; __pbn__category_restriction = value; IsChanged = true; OnPropertyChanged("category_restriction"); }
    }
    public bool ShouldSerializecategory_restriction() => __pbn__category_restriction != null;
    public void Resetcategory_restriction() => __pbn__category_restriction = null;

    private string __pbn__challenge;
    
    [global::ProtoBuf.ProtoMember(4)]
    [global::System.ComponentModel.DefaultValue("")]
    public string challenge
    {
        get { return __pbn__challenge ?? ""; }
        // This setter compares against the backing field rather than the getter, so unlike the
        // numeric members, assigning "" to an unset challenge stores it. string.Equals(null, "")
        // is false, so the field becomes present and is written as an empty string. Assigning null
        // later clears presence and still notifies.
        set { if (string.Equals(__pbn__challenge, value, global::System.StringComparison.Ordinal)) return; __pbn__challenge = value; IsChanged = true; OnPropertyChanged("challenge"); }
    }
    public bool ShouldSerializechallenge() => __pbn__challenge != null;
    public void Resetchallenge() => __pbn__challenge = null;

    private byte[] __pbn__digest;
    
    [global::ProtoBuf.ProtoMember(5)]
    public byte[] digest
    {
        get { return __pbn__digest; }
        // Reference comparison, as with remote_id: a fresh array with equal bytes is treated as a
        // new value.
        set { if (object.Equals(this.digest, value)) return; __pbn__digest = value; IsChanged = true; OnPropertyChanged("digest"); }
    }
    public bool ShouldSerializedigest() => __pbn__digest != null;
    public void Resetdigest() => __pbn__digest = null;

    /// <summary>
    /// Each element is encoded as a nested SocialCandidateStatisticSubmessage under field 6; an
    /// empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6)]
    public global::System.Collections.Generic.List<SocialCandidateStatisticSubmessage> candidates => _candidates;

    private ulong? __pbn__expire_epoch_secs;
    
    [global::ProtoBuf.ProtoMember(7)]
    public ulong expire_epoch_secs
    {
        get { return __pbn__expire_epoch_secs ?? default(ulong); }
        // Matched on the wire by member number 7, not by name, so renaming the property does not
        // change the encoding.
        set { if (expire_epoch_secs == value) return; __pbn__expire_epoch_secs = value; IsChanged = true; OnPropertyChanged("expire_epoch_secs"); }
    }
    public bool ShouldSerializeexpire_epoch_secs() => __pbn__expire_epoch_secs != null;
    public void Resetexpire_epoch_secs() => __pbn__expire_epoch_secs = null;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
  
  [global::ProtoBuf.ProtoContract()]
  public class SocialEvaluationResultsMessage : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// Winner and loser ids are independent lists; nothing checks that an id appears in only one of
    /// them or only once.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _winner_ids = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1)]
    public global::System.Collections.Generic.List<string> winner_ids => _winner_ids;

    private readonly global::System.Collections.Generic.List<string> _loser_ids = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2)]
    public global::System.Collections.Generic.List<string> loser_ids => _loser_ids;

    private byte[] __pbn__digest;
    
    [global::ProtoBuf.ProtoMember(3)]
    public byte[] digest
    {
        get { return __pbn__digest; }
        // Same reference-based comparison as the other byte-array members.
        set { if (object.Equals(this.digest, value)) return; __pbn__digest = value; IsChanged = true; OnPropertyChanged("digest"); }
    }
    public bool ShouldSerializedigest() => __pbn__digest != null;
    public void Resetdigest() => __pbn__digest = null;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
  
  [global::ProtoBuf.ProtoContract()]
  public class SocialCGDigestMessage : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private readonly global::System.Collections.Generic.List<SocialCandidateStatisticSubmessage> _candidates = new global::System.Collections.Generic.List<SocialCandidateStatisticSubmessage>();
    /// <summary>
    /// Here challenge is field 1 and candidates field 2, unlike SocialCandidatesMessage where they
    /// are 4 and 6, so the two messages are not interchangeable on the wire.
    /// </summary>
    private string __pbn__challenge;
    
    [global::ProtoBuf.ProtoMember(1)]
    [global::System.ComponentModel.DefaultValue("")]
    public string challenge
    {
        get { return __pbn__challenge ?? ""; }
        // Same backing-field comparison as in SocialCandidatesMessage: "" assigned to an unset
        // challenge makes it present.
        set { if (string.Equals(__pbn__challenge, value, global::System.StringComparison.Ordinal)) return; __pbn__challenge = value; IsChanged = true; OnPropertyChanged("challenge"); }
    }
    public bool ShouldSerializechallenge() => __pbn__challenge != null;
    public void Resetchallenge() => __pbn__challenge = null;

    [global::ProtoBuf.ProtoMember(2)]
    public global::System.Collections.Generic.List<SocialCandidateStatisticSubmessage> candidates => _candidates;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
  
  [global::ProtoBuf.ProtoContract()]
  public class SparseMessageData : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// No ShouldSerialize or Reset pair; presence is just whether the array reference is null.
    /// </summary>
    private int[] __pbn__set_fields;
    [global::ProtoBuf.ProtoMember(1)]
    public int[] set_fields
    {
        get { return __pbn__set_fields; }
        // Compares references, so only replacing the array notifies; changing its elements does
        // not.
        set { if (object.Equals(__pbn__set_fields, value)) return; __pbn__set_fields = value; IsChanged = true; OnPropertyChanged("set_fields"); }
    }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [global::ProtoBuf.ProtoContract()]
    public enum FieldNumbers
    {
      
      /// <summary>
      /// The values are explicit and not contiguous. Casting an int from set_fields to FieldNumbers
      /// gives a named value only for 1, 15 or 2002; any other int casts to an unnamed value
      /// without an error.
      /// </summary>
      kFN_0 = 1,
      
      kFN_1 = 15,
      
      kFN_2 = 2002
    }
    
  }
  
  [global::ProtoBuf.ProtoContract()]
  public class TestSparseMessage : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// Null means the nested message is absent.
    /// </summary>
    private SparseMessageData __pbn__sparse_data;
    [global::ProtoBuf.ProtoMember(1)]
    public SparseMessageData sparse_data
    {
        get { return __pbn__sparse_data; }
        set { if (object.Equals(__pbn__sparse_data, value)) return; __pbn__sparse_data = value; IsChanged = true; OnPropertyChanged("sparse_data"); }
    }
    
    private int? __pbn__int_field_a;

    [global::ProtoBuf.ProtoMember(2)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int int_field_a
    {
        // int_field_a and int_field_b read 0 when unset, so assigning 0 to either while unset is a
        // no-op.
        get { return __pbn__int_field_a ?? default(int); }
        set { if (int_field_a == value) return; __pbn__int_field_a = value; IsChanged = true; OnPropertyChanged("int_field_a"); }
    }
    public bool ShouldSerializeint_field_a() => __pbn__int_field_a != null;
    public void Resetint_field_a() => __pbn__int_field_a = null;

    private int? __pbn__int_field_b;

    [global::ProtoBuf.ProtoMember(3)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int int_field_b
    {
        get { return __pbn__int_field_b ?? default(int); }
        set { if (int_field_b == value) return; __pbn__int_field_b = value; IsChanged = true; OnPropertyChanged("int_field_b"); }
    }
    public bool ShouldSerializeint_field_b() => __pbn__int_field_b != null;
    public void Resetint_field_b() => __pbn__int_field_b = null;

    private int? __pbn__int_field_c;

    [global::ProtoBuf.ProtoMember(4)]
    [global::System.ComponentModel.DefaultValue(10)]
    public int int_field_c
    {
        // int_field_c reads 10 when unset, matching its DefaultValue of 10.
        get { return __pbn__int_field_c ?? 10; }
        // Because the comparison uses the getter, assigning 10 to a new message's int_field_c
        // returns early and leaves it absent. Assigning 0 instead stores it and makes
        // ShouldSerialize true. This is the reverse of int_field_a, where 0 is the no-op value.
        set { if (int_field_c == value) return; __pbn__int_field_c = value; IsChanged = true; OnPropertyChanged("int_field_c"); }
    }
    public bool ShouldSerializeint_field_c() => __pbn__int_field_c != null;
    public void Resetint_field_c() => __pbn__int_field_c = null;

    private int? __pbn__int_field_d;

    [global::ProtoBuf.ProtoMember(5)]
    [global::System.ComponentModel.DefaultValue(10)]
    public int int_field_d
    {
        get { return __pbn__int_field_d ?? 10; }
        // Same rule as int_field_c: 10 is the value that cannot make an unset int_field_d present.
        set { if (int_field_d == value) return; __pbn__int_field_d = value; IsChanged = true; OnPropertyChanged("int_field_d"); }
    }
    public bool ShouldSerializeint_field_d() => __pbn__int_field_d != null;
    public void Resetint_field_d() => __pbn__int_field_d = null;

    private int[] __pbn__int_rep_a;
    [global::ProtoBuf.ProtoMember(6)]
    public int[] int_rep_a
    {
        get { return __pbn__int_rep_a; }
        // Whole-array replacement is the only change that notifies; null leaves the field absent.
        set { if (object.Equals(__pbn__int_rep_a, value)) return; __pbn__int_rep_a = value; IsChanged = true; OnPropertyChanged("int_rep_a"); }
    }
    
    private int[] __pbn__int_rep_b;
    [global::ProtoBuf.ProtoMember(7)]
    public int[] int_rep_b
    {
        get { return __pbn__int_rep_b; }
        set { if (object.Equals(__pbn__int_rep_b, value)) return; __pbn__int_rep_b = value; IsChanged = true; OnPropertyChanged("int_rep_b"); }
    }
    
    private readonly global::System.Collections.Generic.List<string> _str_rep = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Members 21, 20, 11 and 10 are declared out of numeric order; protobuf-net matches fields by
    /// number when decoding, so declaration order does not affect reading.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21)]
    public global::System.Collections.Generic.List<string> str_rep => _str_rep;

    private string __pbn__str_field;
    
    [global::ProtoBuf.ProtoMember(20)]
    [global::System.ComponentModel.DefaultValue("")]
    public string str_field
    {
        get { return __pbn__str_field ?? ""; }
        set { if (string.Equals(__pbn__str_field, value, global::System.StringComparison.Ordinal)) return; __pbn__str_field = value; IsChanged = true; OnPropertyChanged("str_field"); }
    }
    public bool ShouldSerializestr_field() => __pbn__str_field != null;
    public void Resetstr_field() => __pbn__str_field = null;

    private readonly global::System.Collections.Generic.List<TestSparseMessage2> _sparse_msg_rep = new global::System.Collections.Generic.List<TestSparseMessage2>();
    /// <summary>
    /// A repeated field of nested TestSparseMessage2 messages; it is separate from the single
    /// sparse_msg_opt at field 10.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11)]
    public global::System.Collections.Generic.List<TestSparseMessage2> sparse_msg_rep => _sparse_msg_rep;

    private TestSparseMessage2 __pbn__sparse_msg_opt;
    [global::ProtoBuf.ProtoMember(10)]
    public TestSparseMessage2 sparse_msg_opt
    {
        get { return __pbn__sparse_msg_opt; }
        // Null means absent; assigning a different instance notifies even if its contents match.
        set { if (object.Equals(__pbn__sparse_msg_opt, value)) return; __pbn__sparse_msg_opt = value; IsChanged = true; OnPropertyChanged("sparse_msg_opt"); }
    }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
  
  [global::ProtoBuf.ProtoContract()]
  public class TestSparseMessage2 : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private SparseMessageData __pbn__sparse_data;
    /// <summary>
    /// Field number 2002 with a length-delimited value has the tag (2002 &lt;&lt; 3) | 2 = 16018.
    /// That is below 16384, so it takes two varint bytes, whereas field 2 below has the one-byte
    /// tag 18.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2002)]
    public SparseMessageData sparse_data
    {
        get { return __pbn__sparse_data; }
        set { if (object.Equals(__pbn__sparse_data, value)) return; __pbn__sparse_data = value; IsChanged = true; OnPropertyChanged("sparse_data"); }
    }
    
    private string __pbn__str_field;
    
    [global::ProtoBuf.ProtoMember(2)]
    [global::System.ComponentModel.DefaultValue("")]
    public string str_field
    {
        get { return __pbn__str_field ?? ""; }
        set { if (string.Equals(__pbn__str_field, value, global::System.StringComparison.Ordinal)) return; __pbn__str_field = value; IsChanged = true; OnPropertyChanged("str_field"); }
    }
    public bool ShouldSerializestr_field() => __pbn__str_field != null;
    public void Resetstr_field() => __pbn__str_field = null;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
  
  [global::ProtoBuf.ProtoContract()]
  public class TelemetryMessage : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private uint __pbn__module;
    /// <summary>
    /// module, group, name and timestamp are IsRequired, with non-nullable backing fields and no
    /// ShouldSerialize, so protobuf-net writes them on every serialization, 0 included.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public uint module
    {
        get { return __pbn__module; }
        // Compares against the backing field directly, since these members have no absent state to
        // map to a default.
        set { if (__pbn__module == value) return; __pbn__module = value; IsChanged = true; OnPropertyChanged("module"); }
    }

    private uint __pbn__group;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public uint group
    {
        get { return __pbn__group; }
        set { if (__pbn__group == value) return; __pbn__group = value; IsChanged = true; OnPropertyChanged("group"); }
    }

    private uint __pbn__name;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public uint name
    {
        get { return __pbn__name; }
        set { if (__pbn__name == value) return; __pbn__name = value; IsChanged = true; OnPropertyChanged("name"); }
    }

    private uint __pbn__timestamp;
    /// <summary>
    /// FixedSize stores timestamp as fixed32, always four bytes. A value of 1 costs four bytes
    /// where a varint would take one, while any value of 2^28 or more costs four instead of five.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint timestamp
    {
        get { return __pbn__timestamp; }
        set { if (__pbn__timestamp == value) return; __pbn__timestamp = value; IsChanged = true; OnPropertyChanged("timestamp"); }
    }

    private readonly global::System.Collections.Generic.List<TelemetryAttribute> _attrs = new global::System.Collections.Generic.List<TelemetryAttribute>();
    /// <summary>
    /// Optional repeated field 5, filled in place like the other get-only lists; adding attributes
    /// raises no change notification.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5)]
    public global::System.Collections.Generic.List<TelemetryAttribute> attrs => _attrs;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
  
}
