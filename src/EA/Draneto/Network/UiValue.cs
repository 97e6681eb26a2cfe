/*
 * Holds a value given as an int, float, string, bool or resource key, as a protobuf-net message
 * that is also a bindable view model. Each of the five fields is tracked on its own. The numbers
 * and the bool keep nullable backing fields whose presence drives ShouldSerializeX, the string
 * treats null as absent, and the key is written when non-null. Nothing here stops several fields
 * being set at once, so the reader of a UiValue decides which field to use.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

[ProtoContract]
public class UiValue : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;

    /// <summary>
    /// Null means tag 1 is absent, and raw_int then reads 0.
    /// </summary>
    private int? __pbn__raw_int;

    private float? __pbn__raw_float;

    private string __pbn__raw_string;

    private bool? __pbn__raw_bool;

    private ResourceKey __pbn__resource_key;

    [ProtoMember(1)]
    public int raw_int
    {
        get
        {
            return __pbn__raw_int.GetValueOrDefault();
        }
        set
        {
            // Compared through the getter, so writing 0 into an unset raw_int is ignored and the
            // field stays absent. Writing -1 stores it, and a later 0 is then an explicit 0 that
            // is serialized. Negative values are written as 10-byte varints because no ZigZag
            // format is requested.
            if (raw_int != value)
            {
                __pbn__raw_int = value;
                IsChanged = true;
                OnPropertyChanged("raw_int");
            }
        }
    }

    public bool ShouldSerializeraw_int()
    {
        return __pbn__raw_int.HasValue;
    }

    public void Resetraw_int()
    {
        __pbn__raw_int = null;
    }

    [ProtoMember(2)]
    public float raw_float
    {
        get
        {
            return __pbn__raw_float.GetValueOrDefault();
        }
        set
        {
            // Float compare: assigning NaN notifies every time, since NaN never equals the stored
            // value.
            if (raw_float != value)
            {
                __pbn__raw_float = value;
                IsChanged = true;
                OnPropertyChanged("raw_float");
            }
        }
    }

    public bool ShouldSerializeraw_float()
    {
        return __pbn__raw_float.HasValue;
    }

    public void Resetraw_float()
    {
        __pbn__raw_float = null;
    }

    [DefaultValue("")]
    [ProtoMember(3)]
    public string raw_string
    {
        get
        {
            return __pbn__raw_string ?? "";
        }
        set
        {
            // Compares with the raw backing field. Assigning "" while it is null stores "" and
            // makes an empty string serialize, whereas the getter already read "" before.
            if (!string.Equals(__pbn__raw_string, value, StringComparison.Ordinal))
            {
                __pbn__raw_string = value;
                IsChanged = true;
                OnPropertyChanged("raw_string");
            }
        }
    }

    public bool ShouldSerializeraw_string()
    {
        return __pbn__raw_string != null;
    }

    public void Resetraw_string()
    {
        __pbn__raw_string = null;
    }

    [ProtoMember(4)]
    public bool raw_bool
    {
        get
        {
            return __pbn__raw_bool.GetValueOrDefault();
        }
        set
        {
            // Setting false on an unset raw_bool is ignored. False is written only after the field
            // has held true and been set back, because only then does HasValue become true with a
            // false value.
            if (raw_bool != value)
            {
                __pbn__raw_bool = value;
                IsChanged = true;
                OnPropertyChanged("raw_bool");
            }
        }
    }

    public bool ShouldSerializeraw_bool()
    {
        return __pbn__raw_bool.HasValue;
    }

    public void Resetraw_bool()
    {
        __pbn__raw_bool = null;
    }

    [ProtoMember(5)]
    public ResourceKey resource_key
    {
        get
        {
            return __pbn__resource_key;
        }
        set
        {
            // null means tag 5 is omitted. object.Equals handles null on either side.
            if (!object.Equals(__pbn__resource_key, value))
            {
                __pbn__resource_key = value;
                IsChanged = true;
                OnPropertyChanged("resource_key");
            }
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
