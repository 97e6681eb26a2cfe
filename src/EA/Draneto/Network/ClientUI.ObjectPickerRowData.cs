/*
 * Holds one object row of a picker as a protobuf-net message that is also a view model, so one
 * instance can be read off the wire and then bound to a view. Each optional scalar keeps a
 * nullable backing field in which null means never assigned. Its getter substitutes a fallback,
 * and its ShouldSerialize/Reset pair tells the serializer whether to write it. Every setter
 * returns early on an equal value; otherwise it stores the value, sets IsChanged and calls
 * OnPropertyChanged, in that order. Unknown tags are held in an extension object so they can be
 * written back out.
 */
using ProtoBuf;

namespace EA.Draneto.Network
{
    /// <summary>
    /// Tags 1 to 11 identify the members on the wire; renumbering a ProtoMember makes data already
    /// encoded under the old numbers decode into the wrong property.
    /// </summary>
    [ProtoContract()]
    public class ObjectPickerRowData : SolneNia.ViewModels.ViewModelBase, IExtensible
    {
        private PickerBaseRowData _base_data;

        /// <summary>
        /// Marked required in the contract and, unlike the nullable scalars, has no ShouldSerialize
        /// or Reset pair; null stands for absence.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public PickerBaseRowData base_data
        {
            get => _base_data;
            set
            {
                // The static Equals falls back to the type's own Equals, so a different instance
                // counts as unchanged only if PickerBaseRowData overrides equality; setting null
                // over null returns early.
                if (Equals(_base_data, value))
                {
                    return;
                }

                _base_data = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Null means absent from the message; the getter reports 0 for that case, so unset and an
        /// explicit zero look alike except through ShouldSerializeobject_id.
        /// </summary>
        private ulong? __pbn__object_id;

        [ProtoMember(2)]
        public ulong object_id
        {
            get => __pbn__object_id ?? default;
            set
            {
                // The comparison goes through the getter, so on a fresh row setting 0 sees 0 == 0
                // and returns: the field stays null, is not serialized and no notification fires.
                // A non-zero value, or 0 after some other value was stored, does get stored.
                if (object_id == value)
                {
                    return;
                }

                __pbn__object_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// protobuf-net finds ShouldSerialize plus the exact property name by convention; renaming
        /// the property without renaming this method silently changes what gets written.
        /// </summary>
        public bool ShouldSerializeobject_id() => __pbn__object_id.HasValue;
        /// <summary>
        /// Reset puts the field back to null without setting IsChanged or calling
        /// OnPropertyChanged, so a bound view is not told the value returned to its fallback.
        /// </summary>
        public void Resetobject_id() => __pbn__object_id = default;

        private ulong? __pbn__def_id;

        [ProtoMember(3)]
        public ulong def_id
        {
            get => __pbn__def_id ?? default;
            set
            {
                if (def_id == value)
                {
                    return;
                }

                __pbn__def_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializedef_id() => __pbn__def_id.HasValue;
        public void Resetdef_id() => __pbn__def_id = default;

        private uint? __pbn__count;

        [ProtoMember(4)]
        public uint count
        {
            get => __pbn__count ?? default;
            set
            {
                if (count == value)
                {
                    return;
                }

                __pbn__count = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializecount() => __pbn__count.HasValue;
        public void Resetcount() => __pbn__count = default;

        private LocalizedString _rarity_text;

        [ProtoMember(5)]
        public LocalizedString rarity_text
        {
            get => _rarity_text;
            set
            {
                if (Equals(_rarity_text, value))
                {
                    return;
                }

                _rarity_text = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Unlike the numeric fields, the fallback here is true, matching the DefaultValue
        /// attribute above; if one changes without the other, the declared default and the reported
        /// default disagree.
        /// </summary>
        private bool? __pbn__use_catalog_product_thumbnails;

        [global::System.ComponentModel.DefaultValueAttribute(true)]
        [ProtoMember(6)]
        public bool use_catalog_product_thumbnails
        {
            get => __pbn__use_catalog_product_thumbnails ?? true;
            set
            {
                // On an unset row, assigning true is a no-op because the getter already yields
                // true, and the field stays off the wire. Assigning false stores false,
                // ShouldSerialize then reports true, and the false is written.
                if (use_catalog_product_thumbnails == value)
                {
                    return;
                }

                __pbn__use_catalog_product_thumbnails = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializeuse_catalog_product_thumbnails() => __pbn__use_catalog_product_thumbnails.HasValue;
        public void Resetuse_catalog_product_thumbnails() => __pbn__use_catalog_product_thumbnails = default;

        private LocalizedString _second_rarity_text;

        [ProtoMember(7)]
        public LocalizedString second_rarity_text
        {
            get => _second_rarity_text;
            set
            {
                if (Equals(_second_rarity_text, value))
                {
                    return;
                }

                _second_rarity_text = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private IconInfo _flair_icon;

        [ProtoMember(8)]
        public IconInfo flair_icon
        {
            get => _flair_icon;
            set
            {
                if (Equals(_flair_icon, value))
                {
                    return;
                }

                _flair_icon = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private uint? __pbn__object_picker_style;

        [ProtoMember(9)]
        public uint object_picker_style
        {
            get => __pbn__object_picker_style ?? default;
            set
            {
                if (object_picker_style == value)
                {
                    return;
                }

                __pbn__object_picker_style = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializeobject_picker_style() => __pbn__object_picker_style.HasValue;
        public void Resetobject_picker_style() => __pbn__object_picker_style = default;

        /// <summary>
        /// Stored independently of discounted_cost; nothing in this class derives one from the
        /// other or checks their order.
        /// </summary>
        private uint? __pbn__cost;

        [ProtoMember(10)]
        public uint cost
        {
            get => __pbn__cost ?? default;
            set
            {
                if (cost == value)
                {
                    return;
                }

                __pbn__cost = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializecost() => __pbn__cost.HasValue;
        public void Resetcost() => __pbn__cost = default;

        private uint? __pbn__discounted_cost;

        [ProtoMember(11)]
        public uint discounted_cost
        {
            get => __pbn__discounted_cost ?? default;
            set
            {
                if (discounted_cost == value)
                {
                    return;
                }

                __pbn__discounted_cost = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializediscounted_cost() => __pbn__discounted_cost.HasValue;
        public void Resetdiscounted_cost() => __pbn__discounted_cost = default;

        private IExtension __pbn__extensionData;
        /// <summary>
        /// Passes the field by reference so the library helper can allocate the extension object on
        /// demand and store it back; with createIfMissing false nothing is allocated when no
        /// extension exists yet.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
