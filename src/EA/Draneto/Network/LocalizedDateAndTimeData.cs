/*
 * Holds a date and time as seven optional unsigned protobuf fields, seconds through full year plus
 * a format hash, on a change-tracking view model. Each field is backed by a nullable value, so the
 * message can tell an absent field from zero. Getters report null as 0, ShouldSerialize methods
 * let protobuf-net skip null fields, and Reset methods return a field to unset. Setters mark the
 * object changed and raise a property notification only when the value differs.
 */
namespace EA.Draneto.Network;

using global::ProtoBuf;
using SolneNia.ViewModels;

[global::ProtoBuf.ProtoContract()]
public class LocalizedDateAndTimeData : ViewModelBase, global::ProtoBuf.IExtensible
{
    /// <summary>
    /// Created on demand by protobuf-net to hold fields whose numbers this contract does not
    /// declare, so they are written back out rather than dropped.
    /// </summary>
    private global::ProtoBuf.IExtension? __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Null means the field is absent from the message; the getter reports it as 0.
    /// </summary>
    private uint? __pbn__seconds;
    [global::ProtoBuf.ProtoMember(1)]
    public uint seconds
    {
        get => __pbn__seconds ?? default;
        set
        {
            // This compares against the getter's value, so setting 0 on an unset field returns
            // here: the backing value stays null, IsChanged is not set, and the field is still
            // omitted on serialization. Every setter below behaves the same way.
            if (this.seconds == value) return;
            this.__pbn__seconds = value;
            this.IsChanged = true;
            OnPropertyChanged(nameof(this.seconds));
        }
    }
    /// <summary>
    /// protobuf-net calls this to decide whether to write field 1. It becomes true once a nonzero
    /// value is stored, and stays true if 0 is later assigned.
    /// </summary>
    public bool ShouldSerializeseconds() => __pbn__seconds != null;
    /// <summary>
    /// Clears to null without setting IsChanged or raising a notification, even though the getter's
    /// result can drop to 0.
    /// </summary>
    public void Resetseconds() => __pbn__seconds = null;
    private uint? __pbn__minutes;
    [global::ProtoBuf.ProtoMember(2)]
    public uint minutes
    {
        get => __pbn__minutes ?? default;
        set
        {
            if (this.minutes == value) return;
            this.__pbn__minutes = value;
            this.IsChanged = true;
            OnPropertyChanged(nameof(this.minutes));
        }
    }
    public bool ShouldSerializeminutes() => __pbn__minutes != null;
    public void Resetminutes() => __pbn__minutes = null;
    private uint? __pbn__hours;
    [global::ProtoBuf.ProtoMember(3)]
    public uint hours
    {
        get => __pbn__hours ?? default;
        set
        {
            if (this.hours == value) return;
            this.__pbn__hours = value;
            this.IsChanged = true;
            OnPropertyChanged(nameof(this.hours));
        }
    }
    public bool ShouldSerializehours() => __pbn__hours != null;
    public void Resethours() => __pbn__hours = null;
    private uint? __pbn__date;
    [global::ProtoBuf.ProtoMember(4)]
    public uint date
    {
        get => __pbn__date ?? default;
        set
        {
            if (this.date == value) return;
            this.__pbn__date = value;
            this.IsChanged = true;
            OnPropertyChanged(nameof(this.date));
        }
    }
    public bool ShouldSerializedate() => __pbn__date != null;
    public void Resetdate() => __pbn__date = null;
    private uint? __pbn__month;
    [global::ProtoBuf.ProtoMember(5)]
    public uint month
    {
        get => __pbn__month ?? default;
        set
        {
            if (this.month == value) return;
            this.__pbn__month = value;
            this.IsChanged = true;
            OnPropertyChanged(nameof(this.month));
        }
    }
    public bool ShouldSerializemonth() => __pbn__month != null;
    public void Resetmonth() => __pbn__month = null;
    private uint? __pbn__full_year;
    [global::ProtoBuf.ProtoMember(6)]
    public uint full_year
    {
        get => __pbn__full_year ?? default;
        set
        {
            if (this.full_year == value) return;
            this.__pbn__full_year = value;
            this.IsChanged = true;
            OnPropertyChanged(nameof(this.full_year));
        }
    }
    public bool ShouldSerializefull_year() => __pbn__full_year != null;
    public void Resetfull_year() => __pbn__full_year = null;
    private uint? __pbn__date_and_time_format_hash;
    [global::ProtoBuf.ProtoMember(7)]
    public uint date_and_time_format_hash
    {
        get => __pbn__date_and_time_format_hash ?? default;
        set
        {
            if (this.date_and_time_format_hash == value) return;
            this.__pbn__date_and_time_format_hash = value;
            this.IsChanged = true;
            OnPropertyChanged(nameof(this.date_and_time_format_hash));
        }
    }
    public bool ShouldSerializedate_and_time_format_hash() => __pbn__date_and_time_format_hash != null;
    public void Resetdate_and_time_format_hash() => __pbn__date_and_time_format_hash = null;
}
