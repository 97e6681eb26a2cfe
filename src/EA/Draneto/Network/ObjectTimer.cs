/*
 * Holds one timer entry as a protobuf-net message that is also a bindable view model. Each
 * property setter compares the new value with its backing field. Only when they differ does it
 * store the value, set IsChanged and raise OnPropertyChanged with the property's name, so
 * assigning an equal value does nothing. Five of the seven fields are marked required and are
 * always written; object_name and timer_header are written only when they are non-null. Fields
 * with numbers the class does not declare are kept in the extension slot.
 */
using System;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class ObjectTimer : ViewModelBase, IExtensible
{
    /// <summary>
    /// Created on demand through GetExtensionObject. It holds fields whose numbers this contract
    /// does not declare, so they survive a read followed by a write.
    /// </summary>
    private IExtension __pbn__extensionData;

    private ulong __pbn__time;

    private LocalizedString __pbn__text;

    private LocalizedString __pbn__object_name;

    private LocalizedString __pbn__finished_text;

    private bool __pbn__must_update_timer;

    private ulong __pbn__last_updated_time;

    private LocalizedString __pbn__timer_header;

    /// <summary>
    /// IsRequired makes protobuf-net write tag 1 even when time is 0. The setter's plain ulong
    /// compare means assigning the current value neither marks the object changed nor notifies.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public ulong time
    {
        get
        {
            return __pbn__time;
        }
        set
        {
            if (__pbn__time != value)
            {
                __pbn__time = value;
                IsChanged = true;
                OnPropertyChanged("time");
            }
        }
    }

    [ProtoMember(2, IsRequired = true)]
    public LocalizedString text
    {
        get
        {
            return __pbn__text;
        }
        set
        {
            // object.Equals handles null on either side, so assigning null to an already-null text
            // is ignored, while going from null to an instance or back counts as a change.
            if (!object.Equals(__pbn__text, value))
            {
                __pbn__text = value;
                IsChanged = true;
                OnPropertyChanged("text");
            }
        }
    }

    /// <summary>
    /// Not required, so a null object_name is simply left out of the output.
    /// </summary>
    [ProtoMember(3)]
    public LocalizedString object_name
    {
        get
        {
            return __pbn__object_name;
        }
        set
        {
            if (!object.Equals(__pbn__object_name, value))
            {
                __pbn__object_name = value;
                IsChanged = true;
                OnPropertyChanged("object_name");
            }
        }
    }

    [ProtoMember(4, IsRequired = true)]
    public LocalizedString finished_text
    {
        get
        {
            return __pbn__finished_text;
        }
        set
        {
            if (!object.Equals(__pbn__finished_text, value))
            {
                __pbn__finished_text = value;
                IsChanged = true;
                OnPropertyChanged("finished_text");
            }
        }
    }

    /// <summary>
    /// A required bool is written even when false, so the receiver always sees an explicit value
    /// for tag 5.
    /// </summary>
    [ProtoMember(5, IsRequired = true)]
    public bool must_update_timer
    {
        get
        {
            return __pbn__must_update_timer;
        }
        set
        {
            if (__pbn__must_update_timer != value)
            {
                __pbn__must_update_timer = value;
                IsChanged = true;
                OnPropertyChanged("must_update_timer");
            }
        }
    }

    [ProtoMember(6, IsRequired = true)]
    public ulong last_updated_time
    {
        get
        {
            return __pbn__last_updated_time;
        }
        set
        {
            if (__pbn__last_updated_time != value)
            {
                __pbn__last_updated_time = value;
                IsChanged = true;
                OnPropertyChanged("last_updated_time");
            }
        }
    }

    [ProtoMember(7)]
    public LocalizedString timer_header
    {
        get
        {
            return __pbn__timer_header;
        }
        set
        {
            if (!object.Equals(__pbn__timer_header, value))
            {
                __pbn__timer_header = value;
                IsChanged = true;
                OnPropertyChanged("timer_header");
            }
        }
    }

    /// <summary>
    /// The explicit interface implementation is reached only through IExtensible. With
    /// createIfMissing false it returns the current store, which is null until something has been
    /// kept; with true it allocates the store first.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
