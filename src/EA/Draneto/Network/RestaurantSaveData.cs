/*
 * Holds a restaurant's saved settings and figures as a protobuf-net message: an ingredient quality
 * number, a per-meal profit array, a dining spot count and an advertising type. The scalars use
 * nullable backing fields with ShouldSerialize/Reset pairs. The array has no such pair, so null
 * alone marks it absent.
 */
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class RestaurantSaveData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private uint? __pbn__ingredient_quality_enum;

        [global::ProtoBuf.ProtoMember(1)]
        public uint ingredient_quality_enum
        {
            get => __pbn__ingredient_quality_enum ?? default;
            set
            {
                if (ingredient_quality_enum == value)
                    return;

                __pbn__ingredient_quality_enum = value;
                IsChanged = true;
                OnPropertyChanged("ingredient_quality_enum");
            }
        }
        public bool ShouldSerializeingredient_quality_enum() => __pbn__ingredient_quality_enum != null;
        public void Resetingredient_quality_enum() => __pbn__ingredient_quality_enum = null;

        private uint[] __pbn__profit_per_meal_queue;
        /// <summary>
        /// A repeated uint field read into this array. When the member is unset, the getter returns
        /// null rather than an empty array.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public uint[] profit_per_meal_queue
        {
            get => __pbn__profit_per_meal_queue;
            set
            {
                // Arrays do not override Equals, so this is reference equality. A new array with
                // identical contents still sends a notification, while writing into the existing
                // array's elements sends none.
                if (object.Equals(__pbn__profit_per_meal_queue, value))
                    return;

                __pbn__profit_per_meal_queue = value;
                IsChanged = true;
                OnPropertyChanged("profit_per_meal_queue");
            }
        }

        private uint? __pbn__dining_spot_count;
        [global::ProtoBuf.ProtoMember(3)]
        public uint dining_spot_count
        {
            get => __pbn__dining_spot_count ?? default;
            set
            {
                if (dining_spot_count == value)
                    return;

                __pbn__dining_spot_count = value;
                IsChanged = true;
                OnPropertyChanged("dining_spot_count");
            }
        }
        public bool ShouldSerializedining_spot_count() => __pbn__dining_spot_count != null;
        public void Resetdining_spot_count() => __pbn__dining_spot_count = null;

        private uint? __pbn__advertising_type;
        /// <summary>
        /// Tag 4 here, while VetClinicSaveData has a member of the same name at tag 1, so the two
        /// messages cannot be read as each other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        public uint advertising_type
        {
            get => __pbn__advertising_type ?? default;
            set
            {
                if (advertising_type == value)
                    return;

                __pbn__advertising_type = value;
                IsChanged = true;
                OnPropertyChanged("advertising_type");
            }
        }
        public bool ShouldSerializeadvertising_type() => __pbn__advertising_type != null;
        public void Resetadvertising_type() => __pbn__advertising_type = null;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
