/*
 * Protobuf-net message types that hold a sim's face and body customization, plus lists of ids,
 * outfits, parts and pelt layers, each usable as a change-tracking view model. Scalar and array
 * setters ignore equal values; otherwise they store the value, set IsChanged and raise
 * OnPropertyChanged with the member name. Collections are get-only lists that deserialization
 * fills in place, so editing them raises no notification. Each type keeps an extension object
 * where protobuf-net stores unrecognized fields for round-tripping.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Data.IO.CAS;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class ObjectIdsList : ViewModelBase, IExtensible
{
    /// <summary>
    /// Created lazily by Extensible.GetExtensionObject only when createIfMissing is true; stays
    /// null for messages with no unknown fields.
    /// </summary>
    private IExtension __pbn__extensionData;

    private ulong[] _object_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public ulong[] object_id
    {
        get
        {
            return _object_id;
        }
        set
        {
            // object.Equals on arrays compares references, so assigning a new array with identical
            // contents still counts as a change.
            if (object.Equals(_object_id, value))
            {
                return;
            }
            _object_id = value;
            IsChanged = true;
            OnPropertyChanged("object_id");
        }
    }
}

[ProtoContract]
public class OutfitList : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public List<OutfitData> outfits { get; } = new List<OutfitData>();
}

[ProtoContract]
public class PartDataList : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public List<PartData> parts { get; } = new List<PartData>();
}

[ProtoContract]
public class PeltLayerDataList : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public List<PeltLayerData> layers { get; } = new List<PeltLayerData>();
}

[ProtoContract]
public class BlobSimFacialCustomizationData : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;

    private ulong[] _sculpts;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1)]
    public ulong[] sculpts
    {
        get
        {
            return _sculpts;
        }
        set
        {
            if (object.Equals(_sculpts, value))
            {
                return;
            }
            _sculpts = value;
            IsChanged = true;
            OnPropertyChanged("sculpts");
        }
    }

    /// <summary>
    /// Fields 2 and 3 share the Modifier type; only the field number separates face entries from
    /// body entries on the wire.
    /// </summary>
    [ProtoMember(2)]
    public List<Modifier> face_modifiers { get; } = new List<Modifier>();
    
    [ProtoMember(3)]
    public List<Modifier> body_modifiers { get; } = new List<Modifier>();

    [ProtoContract]
    public class Modifier : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        /// <summary>
        /// Nullable backing fields record whether a value was ever set, separately from its zero
        /// default.
        /// </summary>
        private ulong? __pbn__key;

        private float? __pbn__amount;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
        
        [ProtoMember(1)]
        public ulong key
        {
            get
            {
                return __pbn__key.GetValueOrDefault();
            }
            set
            {
                // Compares against the getter, which reports 0 for an unset key, so assigning 0 to
                // an unset key returns here and the key stays unset and unserialized.
                if (key == value)
                {
                    return;
                }
                __pbn__key = value;
                IsChanged = true;
                OnPropertyChanged("key");
            }
        }
        
        /// <summary>
        /// protobuf-net calls this to decide whether to write field 1, so an unset key is omitted
        /// rather than written as 0.
        /// </summary>
        public bool ShouldSerializekey()
        {
            return __pbn__key.HasValue;
        }

        /// <summary>
        /// Returns the key to unset without touching IsChanged or raising a notification.
        /// </summary>
        public void Resetkey()
        {
            __pbn__key = null;
        }
        
        [ProtoMember(2)]
        public float amount
        {
            get
            {
                return __pbn__amount.GetValueOrDefault();
            }
            set
            {
                // Float ==, so NaN never compares equal and always counts as a change; as with
                // key, assigning 0 to an unset amount leaves it unset.
                if (amount == value)
                {
                    return;
                }
                __pbn__amount = value;
                IsChanged = true;
                OnPropertyChanged("amount");
            }
        }
        
        public bool ShouldSerializeamount()
        {
            return __pbn__amount.HasValue;
        }

        public void Resetamount()
        {
            __pbn__amount = null;
        }
        
        public override string ToString()
        {
            // Looked-up name of the key, a colon, then the amount, e.g. "name: 0.5" for an amount
            // of 0.5.
            return $"{CASResourceNameLookup.GetName(key)}: {amount}";
        }
    }
}
