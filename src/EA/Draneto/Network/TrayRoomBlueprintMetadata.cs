/*
 * Holds the metadata of a single-room blueprint as a protobuf-net message that is also a bindable
 * view model. Its seven scalars sit in nullable backing fields, and the getters read an unset
 * field as 0. ShouldSerializeX writes a field only while a value is stored, and ResetX makes it
 * unset again. Setters ignore equal values; otherwise they store the value, set IsChanged and
 * notify by the literal property name. Unknown wire fields are kept in the extension object.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class TrayRoomBlueprintMetadata : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Retains fields the reader does not map, so they survive a read-then-write round trip.
        /// </summary>
        private IExtension __pbn__extensionData;

        private uint? __pbn__room_type;

        private uint? __pbn__size_x;

        private uint? __pbn__size_z;

        private uint? __pbn__price_value;

        private uint? __pbn__height;

        private uint? __pbn__price_level;

        private uint? __pbn__room_type_stringkey;

        /// <summary>
        /// protobuf-net calls this explicit member; with createIfMissing false it can return null,
        /// otherwise the store is allocated into the ref field.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Tag numbers are independent of TrayBlueprintMetadata: here price_value is 4 and
        /// price_level is 6, so tags must not be copied between the two classes.
        /// </summary>
        [ProtoMember(1)]
        public uint room_type
        {
            get
            {
                return __pbn__room_type ?? 0;
            }
            set
            {
                // The comparison reads the getter, so assigning 0 to an unset field is a no-op:
                // presence stays null and nothing is written.
                if (room_type == value)
                    return;
                __pbn__room_type = value;
                IsChanged = true;
                OnPropertyChanged("room_type");
            }
        }

        public bool ShouldSerializeroom_type() => __pbn__room_type != null;
        public void Resetroom_type() => __pbn__room_type = null;
        [ProtoMember(2)]
        public uint size_x
        {
            get
            {
                return __pbn__size_x ?? 0;
            }
            set
            {
                if (size_x == value)
                    return;
                __pbn__size_x = value;
                IsChanged = true;
                OnPropertyChanged("size_x");
            }
        }

        public bool ShouldSerializesize_x() => __pbn__size_x != null;
        public void Resetsize_x() => __pbn__size_x = null;
        [ProtoMember(3)]
        public uint size_z
        {
            get
            {
                return __pbn__size_z ?? 0;
            }
            set
            {
                if (size_z == value)
                    return;
                __pbn__size_z = value;
                IsChanged = true;
                OnPropertyChanged("size_z");
            }
        }

        public bool ShouldSerializesize_z() => __pbn__size_z != null;
        public void Resetsize_z() => __pbn__size_z = null;
        [ProtoMember(4)]
        public uint price_value
        {
            get
            {
                return __pbn__price_value ?? 0;
            }
            set
            {
                if (price_value == value)
                    return;
                __pbn__price_value = value;
                IsChanged = true;
                OnPropertyChanged("price_value");
            }
        }

        public bool ShouldSerializeprice_value() => __pbn__price_value != null;
        public void Resetprice_value() => __pbn__price_value = null;
        [ProtoMember(5)]
        public uint height
        {
            get
            {
                return __pbn__height ?? 0;
            }
            set
            {
                if (height == value)
                    return;
                __pbn__height = value;
                IsChanged = true;
                OnPropertyChanged("height");
            }
        }

        /// <summary>
        /// An unset height and an explicit 0 both read as 0, but only the explicit one makes this
        /// return true and reaches the wire.
        /// </summary>
        public bool ShouldSerializeheight() => __pbn__height != null;
        public void Resetheight() => __pbn__height = null;
        [ProtoMember(6)]
        public uint price_level
        {
            get
            {
                return __pbn__price_level ?? 0;
            }
            set
            {
                if (price_level == value)
                    return;
                __pbn__price_level = value;
                IsChanged = true;
                OnPropertyChanged("price_level");
            }
        }

        public bool ShouldSerializeprice_level() => __pbn__price_level != null;
        public void Resetprice_level() => __pbn__price_level = null;
        [ProtoMember(7)]
        public uint room_type_stringkey
        {
            get
            {
                return __pbn__room_type_stringkey ?? 0;
            }
            set
            {
                if (room_type_stringkey == value)
                    return;
                __pbn__room_type_stringkey = value;
                IsChanged = true;
                OnPropertyChanged("room_type_stringkey");
            }
        }

        public bool ShouldSerializeroom_type_stringkey() => __pbn__room_type_stringkey != null;
        /// <summary>
        /// Like every Reset method here, this changes the value seen by the getter without setting
        /// IsChanged or calling OnPropertyChanged.
        /// </summary>
        public void Resetroom_type_stringkey() => __pbn__room_type_stringkey = null;
    }
}
