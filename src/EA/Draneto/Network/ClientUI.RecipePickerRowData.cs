/*
 * Carries one recipe row of a picker as a protobuf-net message that is also a bindable view model.
 * Optional scalars use nullable backing fields with getter fallbacks and ShouldSerialize/Reset
 * pairs, so only values actually stored reach the wire; reference members use null for absence.
 * The five collection members start as empty lists and expose only a private setter. Their
 * contents change through the returned list, so edits raise neither IsChanged nor
 * OnPropertyChanged. Three parallel groups of ingredient list, display text and price cover plain,
 * only-prepped and both-fresh-prepped ingredients, but nothing here keeps those groups consistent
 * with each other.
 */
using System.ComponentModel;
using ProtoBuf;

namespace EA.Draneto.Network
{
    /// <summary>
    /// Each tag from 1 to 27 is used exactly once, but declaration order differs from tag order:
    /// tags 7 and 14 appear among the later members. Only the numbers matter on the wire, so a new
    /// member needs an unused number, starting at 28.
    /// </summary>
    [ProtoContract()]
    public class RecipePickerRowData : SolneNia.ViewModels.ViewModelBase, IExtensible
    {
        private PickerBaseRowData _base_data;

        [ProtoMember(1, IsRequired = true)]
        public PickerBaseRowData base_data
        {
            get => _base_data;
            set
            {
                // Equality goes through the type's own Equals; without an override, any new
                // PickerBaseRowData instance counts as a change even if its contents match.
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
        /// Null here means the sender never set a price; the getter reads 0, and because the setter
        /// compares through the getter, assigning 0 to a fresh row leaves the field null and
        /// unwritten.
        /// </summary>
        private uint? __pbn__price;

        [ProtoMember(2)]
        public uint price
        {
            get => __pbn__price ?? default;
            set
            {
                if (price == value)
                {
                    return;
                }

                __pbn__price = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializeprice() => __pbn__price.HasValue;
        public void Resetprice() => __pbn__price = default;

        private uint? __pbn__skill_level;

        [ProtoMember(3)]
        public uint skill_level
        {
            get => __pbn__skill_level ?? default;
            set
            {
                if (skill_level == value)
                {
                    return;
                }

                __pbn__skill_level = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializeskill_level() => __pbn__skill_level.HasValue;
        public void Resetskill_level() => __pbn__skill_level = default;

        /// <summary>
        /// Equals on arrays is reference identity: assigning a new array with the same elements
        /// counts as a change and notifies, while editing elements of the stored array raises
        /// nothing.
        /// </summary>
        private uint[] _linked_option_ids;

        [ProtoMember(4)]
        public uint[] linked_option_ids
        {
            get => _linked_option_ids;
            set
            {
                // Null over null returns early, so clearing an already empty reference does not
                // set IsChanged.
                if (Equals(_linked_option_ids, value))
                {
                    return;
                }

                _linked_option_ids = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private ResourceKey _event_icon;

        [ProtoMember(5)]
        public ResourceKey event_icon
        {
            get => _event_icon;
            set
            {
                if (Equals(_event_icon, value))
                {
                    return;
                }

                _event_icon = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        
        /// <summary>
        /// The fallback of true matches DefaultValue(true); on an unset row, assigning true returns
        /// early and keeps the field off the wire, while false is stored and written.
        /// </summary>
        private bool? __pbn__visible_as_subrow;

        [DefaultValue(true)]
        [ProtoMember(6)]
        public bool visible_as_subrow
        {
            get => __pbn__visible_as_subrow ?? true;
            set
            {
                if (visible_as_subrow == value)
                {
                    return;
                }

                __pbn__visible_as_subrow = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializevisible_as_subrow() => __pbn__visible_as_subrow.HasValue;
        public void Resetvisible_as_subrow() => __pbn__visible_as_subrow = default;

        /// <summary>
        /// Tag 8 follows tag 6 directly because tag 7 belongs to the ingredients list declared
        /// further down.
        /// </summary>
        private uint? __pbn__price_with_ingredients;

        [ProtoMember(8)]
        public uint price_with_ingredients
        {
            get => __pbn__price_with_ingredients ?? default;
            set
            {
                if (price_with_ingredients == value)
                {
                    return;
                }

                __pbn__price_with_ingredients = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializeprice_with_ingredients() => __pbn__price_with_ingredients.HasValue;
        public void Resetprice_with_ingredients() => __pbn__price_with_ingredients = default;

        private ulong? __pbn__mtx_id;

        /// <summary>
        /// FixedSize encodes this as an 8-byte fixed64 instead of a varint, so both ends must agree
        /// on the format; a value of 1 costs 8 bytes here rather than 1.
        /// </summary>
        [ProtoMember(9, DataFormat = DataFormat.FixedSize)]
        public ulong mtx_id
        {
            get => __pbn__mtx_id ?? default;
            set
            {
                if (mtx_id == value)
                {
                    return;
                }

                __pbn__mtx_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializemtx_id() => __pbn__mtx_id.HasValue;
        public void Resetmtx_id() => __pbn__mtx_id = default;

        private LocalizedString _serving_display_name;

        [ProtoMember(10)]
        public LocalizedString serving_display_name
        {
            get => _serving_display_name;
            set
            {
                if (Equals(_serving_display_name, value))
                {
                    return;
                }

                _serving_display_name = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Independent of is_discounted; the class does not set the flag when this price is
        /// assigned or the reverse.
        /// </summary>
        private uint? __pbn__discounted_price;

        [ProtoMember(11)]
        public uint discounted_price
        {
            get => __pbn__discounted_price ?? default;
            set
            {
                if (discounted_price == value)
                {
                    return;
                }

                __pbn__discounted_price = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializediscounted_price() => __pbn__discounted_price.HasValue;
        public void Resetdiscounted_price() => __pbn__discounted_price = default;

        private bool? __pbn__is_discounted;

        /// <summary>
        /// The getter's fallback of false matches the attribute, so assigning false to an unset
        /// flag is a no-op that leaves it absent; only true, or false after true, gets stored.
        /// </summary>
        [DefaultValue(false)]
        [ProtoMember(12)]
        public bool is_discounted
        {
            get => __pbn__is_discounted ?? default;
            set
            {
                if (is_discounted == value)
                {
                    return;
                }

                __pbn__is_discounted = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializeis_discounted() => __pbn__is_discounted.HasValue;
        public void Resetis_discounted() => __pbn__is_discounted = default;
        
        private bool? __pbn__show_full_subrows;

        [DefaultValue(false)]
        [ProtoMember(13)]
        public bool show_full_subrows
        {
            get => __pbn__show_full_subrows ?? default;
            set
            {
                if (show_full_subrows == value)
                {
                    return;
                }

                __pbn__show_full_subrows = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializeshow_full_subrows() => __pbn__show_full_subrows.HasValue;
        public void Resetshow_full_subrows() => __pbn__show_full_subrows = default;

        /// <summary>
        /// A signed int encoded as a plain varint, so a negative value such as -1 takes ten bytes
        /// on the wire. 0 is both the fallback and a value the setter refuses to store on an unset
        /// field.
        /// </summary>
        private int? __pbn__subrow_sort_id;

        [ProtoMember(15)]
        public int subrow_sort_id
        {
            get => __pbn__subrow_sort_id ?? default;
            set
            {
                if (subrow_sort_id == value)
                {
                    return;
                }

                __pbn__subrow_sort_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializesubrow_sort_id() => __pbn__subrow_sort_id.HasValue;
        public void Resetsubrow_sort_id() => __pbn__subrow_sort_id = default;

        /// <summary>
        /// A reference member with no ShouldSerialize pair; it is written only when non-null.
        /// </summary>
        private IconInfo _locked_in_cas_icon_info;

        [ProtoMember(16)]
        public IconInfo locked_in_cas_icon_info
        {
            get => _locked_in_cas_icon_info;
            set
            {
                if (Equals(_locked_in_cas_icon_info, value))
                {
                    return;
                }

                _locked_in_cas_icon_info = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Equality is whatever RecipeGroupOverrideData defines, so a fresh instance with equal
        /// contents notifies only if that type lacks a value-based Equals.
        /// </summary>
        private RecipeGroupOverrideData _group_override;

        [ProtoMember(17)]
        public RecipeGroupOverrideData group_override
        {
            get => _group_override;
            set
            {
                if (Equals(_group_override, value))
                {
                    return;
                }

                _group_override = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private LocalizedString _ingredients_list;

        [ProtoMember(18)]
        public LocalizedString ingredients_list
        {
            get => _ingredients_list;
            set
            {
                if (Equals(_ingredients_list, value))
                {
                    return;
                }

                _ingredients_list = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        
        /// <summary>
        /// Same flag pattern as is_discounted: false on an unset row is a no-op, and
        /// Resetenable_speed_up_background clears it without notifying.
        /// </summary>
        private bool? __pbn__enable_speed_up_background;

        [DefaultValue(false)]
        [ProtoMember(19)]
        public bool enable_speed_up_background
        {
            get => __pbn__enable_speed_up_background ?? default;
            set
            {
                if (enable_speed_up_background == value)
                {
                    return;
                }

                __pbn__enable_speed_up_background = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializeenable_speed_up_background() => __pbn__enable_speed_up_background.HasValue;
        public void Resetenable_speed_up_background() => __pbn__enable_speed_up_background = default;

        /// <summary>
        /// Starts as an empty list, so the getter returns a usable list on a fresh row; Add or
        /// Remove on it bypasses the change tracking that the scalar setters do.
        /// </summary>
        private System.Collections.Generic.List<RecipeIngredientData> _ingredients = new System.Collections.Generic.List<RecipeIngredientData>();

        /// <summary>
        /// Declared here, but it carries tag 7, between visible_as_subrow and
        /// price_with_ingredients.
        /// </summary>
        [ProtoMember(7)]
        public System.Collections.Generic.List<RecipeIngredientData> ingredients
        {
            get => _ingredients;
            // The private setter replaces the list with no equality check, no IsChanged and no
            // notification; a null passed here would make the getter return null.
            private set => _ingredients = value;
        }

        /// <summary>
        /// Tag 14 sits between show_full_subrows (13) and subrow_sort_id (15) despite its place in
        /// the file.
        /// </summary>
        private System.Collections.Generic.List<RecipeBucksCostData> _bucks_costs = new System.Collections.Generic.List<RecipeBucksCostData>();

        [ProtoMember(14)]
        public System.Collections.Generic.List<RecipeBucksCostData> bucks_costs
        {
            get => _bucks_costs;
            private set => _bucks_costs = value;
        }

        /// <summary>
        /// Parallel to ingredients, ingredients_list_only_prepped and
        /// price_with_only_prepped_ingredients; filling one of these does not fill the others.
        /// </summary>
        private System.Collections.Generic.List<RecipeIngredientData> _only_prepped_ingredients = new System.Collections.Generic.List<RecipeIngredientData>();

        [ProtoMember(20)]
        public System.Collections.Generic.List<RecipeIngredientData> only_prepped_ingredients
        {
            get => _only_prepped_ingredients;
            private set => _only_prepped_ingredients = value;
        }

        /// <summary>
        /// Parallel to ingredients_list_both_fresh_prepped and
        /// price_with_both_fresh_prepped_ingredients; the class does not check that the list and
        /// its text describe the same items.
        /// </summary>
        private System.Collections.Generic.List<RecipeIngredientData> _both_fresh_prepped_ingredients = new System.Collections.Generic.List<RecipeIngredientData>();

        [ProtoMember(21)]
        public System.Collections.Generic.List<RecipeIngredientData> both_fresh_prepped_ingredients
        {
            get => _both_fresh_prepped_ingredients;
            private set => _both_fresh_prepped_ingredients = value;
        }

        /// <summary>
        /// Display text for the only-prepped list; like the other LocalizedString members it has no
        /// ShouldSerialize pair and null means absent.
        /// </summary>
        private LocalizedString _ingredients_list_only_prepped;

        [ProtoMember(22)]
        public LocalizedString ingredients_list_only_prepped
        {
            get => _ingredients_list_only_prepped;
            set
            {
                if (Equals(_ingredients_list_only_prepped, value))
                {
                    return;
                }

                _ingredients_list_only_prepped = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private LocalizedString _ingredients_list_both_fresh_prepped;

        [ProtoMember(23)]
        public LocalizedString ingredients_list_both_fresh_prepped
        {
            get => _ingredients_list_both_fresh_prepped;
            set
            {
                if (Equals(_ingredients_list_both_fresh_prepped, value))
                {
                    return;
                }

                _ingredients_list_both_fresh_prepped = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Reset returns the flag to absent, and the getter then reads false; the attribute and
        /// fallback agree.
        /// </summary>
        private bool? __pbn__cooking_time_reduced;

        [DefaultValue(false)]
        [ProtoMember(24)]
        public bool cooking_time_reduced
        {
            get => __pbn__cooking_time_reduced ?? default;
            set
            {
                if (cooking_time_reduced == value)
                {
                    return;
                }

                __pbn__cooking_time_reduced = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializecooking_time_reduced() => __pbn__cooking_time_reduced.HasValue;
        public void Resetcooking_time_reduced() => __pbn__cooking_time_reduced = default;
        
        /// <summary>
        /// Three price variants (with_ingredients, only_prepped, both_fresh_prepped) are stored
        /// separately; none is computed from the ingredient lists.
        /// </summary>
        private uint? __pbn__price_with_only_prepped_ingredients;
        
        [ProtoMember(25)]
        public uint price_with_only_prepped_ingredients
        {
            get => __pbn__price_with_only_prepped_ingredients ?? default;
            set
            {
                if (price_with_only_prepped_ingredients == value)
                {
                    return;
                }

                __pbn__price_with_only_prepped_ingredients = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializeprice_with_only_prepped_ingredients() => __pbn__price_with_only_prepped_ingredients.HasValue;
        public void Resetprice_with_only_prepped_ingredients() => __pbn__price_with_only_prepped_ingredients = default;

        /// <summary>
        /// As with the other prices, assigning 0 to an unset field returns early, so a real price
        /// of zero is never sent from a fresh row.
        /// </summary>
        private uint? __pbn__price_with_both_fresh_prepped_ingredients;
        
        [ProtoMember(26)]
        public uint price_with_both_fresh_prepped_ingredients
        {
            get => __pbn__price_with_both_fresh_prepped_ingredients ?? default;
            set
            {
                if (price_with_both_fresh_prepped_ingredients == value)
                {
                    return;
                }

                __pbn__price_with_both_fresh_prepped_ingredients = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializeprice_with_both_fresh_prepped_ingredients() => __pbn__price_with_both_fresh_prepped_ingredients.HasValue;
        public void Resetprice_with_both_fresh_prepped_ingredients() => __pbn__price_with_both_fresh_prepped_ingredients = default;

        /// <summary>
        /// Duplicate strings are kept as given, since List keeps every entry; nothing here
        /// validates or orders them.
        /// </summary>
        private System.Collections.Generic.List<string> _food_restriction_ingredients = new System.Collections.Generic.List<string>();

        [ProtoMember(27)]
        public System.Collections.Generic.List<string> food_restriction_ingredients
        {
            get => _food_restriction_ingredients;
            private set => _food_restriction_ingredients = value;
        }

        private IExtension __pbn__extensionData;
        /// <summary>
        /// Unknown tags that arrive with this message are stored lazily in the referenced field, so
        /// the extension object exists only after one is needed.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
