/*
 * Bundles a sim's per-subsystem tracker state into one protobuf-net message, with each of 35
 * tracker or component objects held in its own property under field tags 1 through 35. Every
 * property setter follows the same compare, store, flag, notify sequence, so any real replacement
 * sets the inherited IsChanged flag and raises a change notification. The nested Extensions class
 * links this message to PersistenceMaster.PersistableData by reading and writing it as extension
 * field 21001 of that message, so it can ride inside an entry of the master data list. Fields this
 * contract doesn't declare are kept in the extension store and written back out on save.
 */
using ProtoBuf;
using SolneNia.Core;
using SolneNia.ViewModels;
using DRASANEX.Draneto.Persistence;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class PersistableSimInfoAttributes : SolneNia.ViewModels.ViewModelBase, ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields read from the wire that have no ProtoMember here, so they survive a load
        /// and save; it stays null until Extensible.GetExtensionObject is asked to create it.
        /// </summary>
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IExtensible
        /// reference; passing the field by ref lets the helper store a lazily created extension
        /// object back into it.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Field tag 1. Each backing field starts null, and protobuf-net assigns nothing when a tag
        /// is absent from the data, so readers of any of these 35 properties must handle null.
        /// </summary>
        private PersistableRelationshipTracker _relationship_tracker;
        [ProtoMember(1)]
        public PersistableRelationshipTracker relationship_tracker {
            get => _relationship_tracker;
            set {
                // object.Equals returns true when both are null or the same reference, and
                // otherwise defers to the type's own Equals. Example: with the tracker holding
                // instance A, setting A again returns here with no notification, while setting a
                // new B stores B, flags the change and notifies. Mutating A's own contents never
                // passes through this setter, so it does not mark this object changed.
                if (Equals(_relationship_tracker, value))
                    return;
                _relationship_tracker = value;
                // The field is updated before IsChanged and the notification, so code run by
                // OnPropertyChanged that reads the property back sees the new value and a set
                // flag. Nothing in this class clears IsChanged.
                IsChanged = true;
                // No property name is passed here or in any other setter, so the name reported
                // comes from the base class's handling of the call.
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Field tag 2, same setter pattern as tag 1. Tags are what the encoded data stores, so
        /// renaming a property keeps old data readable but renumbering one does not.
        /// </summary>
        private PersistableCommodityTracker _commodity_tracker;
        [ProtoMember(2)]
        public PersistableCommodityTracker commodity_tracker {
            get => _commodity_tracker;
            set {
                if (Equals(_commodity_tracker, value))
                    return;
                _commodity_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableStatisticsTracker _statistics_tracker;
        [ProtoMember(3)]
        public PersistableStatisticsTracker statistics_tracker {
            get => _statistics_tracker;
            set {
                if (Equals(_statistics_tracker, value))
                    return;
                _statistics_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableObjectPreferences _object_preferences;
        [ProtoMember(4)]
        public PersistableObjectPreferences object_preferences {
            get => _object_preferences;
            set {
                if (Equals(_object_preferences, value))
                    return;
                _object_preferences = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Field tag 5. Assigning null over a held value counts as a change and notifies; null over
        /// null does not, because object.Equals(null, null) is true.
        /// </summary>
        private PersistableObjectOwnership _object_ownership;
        [ProtoMember(5)]
        public PersistableObjectOwnership object_ownership {
            get => _object_ownership;
            set {
                if (Equals(_object_ownership, value))
                    return;
                _object_ownership = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableEventDataTracker _event_data_tracker;
        [ProtoMember(6)]
        public PersistableEventDataTracker event_data_tracker {
            get => _event_data_tracker;
            set {
                if (Equals(_event_data_tracker, value))
                    return;
                _event_data_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Field tag 7. These tags don't follow PersistenceMaster's DATA_TYPE numbers: DeathTracker
        /// is 0x14 there but 7 here, and PregnancyTracker is 0x10 there but 8 here, so neither
        /// numbering can be derived from the other.
        /// </summary>
        private PersistableDeathTracker _death_tracker;
        [ProtoMember(7)]
        public PersistableDeathTracker death_tracker {
            get => _death_tracker;
            set {
                if (Equals(_death_tracker, value))
                    return;
                _death_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistablePregnancyTracker _pregnancy_tracker;
        [ProtoMember(8)]
        public PersistablePregnancyTracker pregnancy_tracker {
            get => _pregnancy_tracker;
            set {
                if (Equals(_pregnancy_tracker, value))
                    return;
                _pregnancy_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableSimPermissions _sim_permissions;
        [ProtoMember(9)]
        public PersistableSimPermissions sim_permissions {
            get => _sim_permissions;
            set {
                if (Equals(_sim_permissions, value))
                    return;
                _sim_permissions = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Field tag 10; TraitTracker is 0x12 in DATA_TYPE. Trait statistics are stored separately
        /// under tag 33.
        /// </summary>
        private PersistableTraitTracker _trait_tracker;
        [ProtoMember(10)]
        public PersistableTraitTracker trait_tracker {
            get => _trait_tracker;
            set {
                if (Equals(_trait_tracker, value))
                    return;
                _trait_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableAdventureTracker _adventure_tracker;
        [ProtoMember(11)]
        public PersistableAdventureTracker adventure_tracker {
            get => _adventure_tracker;
            set {
                if (Equals(_adventure_tracker, value))
                    return;
                _adventure_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Field tag 12. sim_careers, skill_tracker (13), unlock_tracker (15), royalty_tracker
        /// (16), notebook_tracker (18), familiar_tracker (28) and favorites_tracker (29) have no
        /// same-named DATA_TYPE member; the tag here is their only numbering in this code.
        /// </summary>
        private PersistableSimCareers _sim_careers;
        [ProtoMember(12)]
        public PersistableSimCareers sim_careers {
            get => _sim_careers;
            set {
                if (Equals(_sim_careers, value))
                    return;
                _sim_careers = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableSkillTracker _skill_tracker;
        [ProtoMember(13)]
        public PersistableSkillTracker skill_tracker {
            get => _skill_tracker;
            set {
                if (Equals(_skill_tracker, value))
                    return;
                _skill_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableGenealogyTracker _genealogy_tracker;
        [ProtoMember(14)]
        public PersistableGenealogyTracker genealogy_tracker {
            get => _genealogy_tracker;
            set {
                if (Equals(_genealogy_tracker, value))
                    return;
                _genealogy_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableUnlockTracker _unlock_tracker;
        [ProtoMember(15)]
        public PersistableUnlockTracker unlock_tracker {
            get => _unlock_tracker;
            set {
                if (Equals(_unlock_tracker, value))
                    return;
                _unlock_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableRoyaltyTracker _royalty_tracker;
        [ProtoMember(16)]
        public PersistableRoyaltyTracker royalty_tracker {
            get => _royalty_tracker;
            set {
                if (Equals(_royalty_tracker, value))
                    return;
                _royalty_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Field tag 17, while OccultTracker is 0x1F (31) in DATA_TYPE.
        /// </summary>
        private PersistableOccultTracker _occult_tracker;
        [ProtoMember(17)]
        public PersistableOccultTracker occult_tracker {
            get => _occult_tracker;
            set {
                if (Equals(_occult_tracker, value))
                    return;
                _occult_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableNotebookTracker _notebook_tracker;
        [ProtoMember(18)]
        public PersistableNotebookTracker notebook_tracker {
            get => _notebook_tracker;
            set {
                if (Equals(_notebook_tracker, value))
                    return;
                _notebook_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableAppearanceTracker _appearance_tracker;
        [ProtoMember(19)]
        public PersistableAppearanceTracker appearance_tracker {
            get => _appearance_tracker;
            set {
                if (Equals(_appearance_tracker, value))
                    return;
                _appearance_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableStoryProgressionTracker _story_progression_tracker;
        [ProtoMember(20)]
        public PersistableStoryProgressionTracker story_progression_tracker {
            get => _story_progression_tracker;
            set {
                if (Equals(_story_progression_tracker, value))
                    return;
                _story_progression_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Field tag 21; DATA_TYPE names the matching value RankedStatistic (0x2A), without the
        /// Tracker suffix.
        /// </summary>
        private PersistableRankedStatisticTracker _ranked_statistic_tracker;
        [ProtoMember(21)]
        public PersistableRankedStatisticTracker ranked_statistic_tracker {
            get => _ranked_statistic_tracker;
            set {
                if (Equals(_ranked_statistic_tracker, value))
                    return;
                _ranked_statistic_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableSicknessTracker _sickness_tracker;
        [ProtoMember(22)]
        public PersistableSicknessTracker sickness_tracker {
            get => _sickness_tracker;
            set {
                if (Equals(_sickness_tracker, value))
                    return;
                _sickness_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableRelicTracker _relic_tracker;
        [ProtoMember(23)]
        public PersistableRelicTracker relic_tracker {
            get => _relic_tracker;
            set {
                if (Equals(_relic_tracker, value))
                    return;
                _relic_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Tags 24 and 25 hold objects whose types are named as components rather than trackers;
        /// they are stored the same way, as nested messages under a numbered field.
        /// </summary>
        private PersistableStoredObjectInfoComponent _stored_object_info_component;
        [ProtoMember(24)]
        public PersistableStoredObjectInfoComponent stored_object_info_component {
            get => _stored_object_info_component;
            set {
                if (Equals(_stored_object_info_component, value))
                    return;
                _stored_object_info_component = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableStoredAudioComponent _stored_audio_component;
        [ProtoMember(25)]
        public PersistableStoredAudioComponent stored_audio_component {
            get => _stored_audio_component;
            set {
                if (Equals(_stored_audio_component, value))
                    return;
                _stored_audio_component = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableLifestyleBrandTracker _lifestyle_brand_tracker;
        [ProtoMember(26)]
        public PersistableLifestyleBrandTracker lifestyle_brand_tracker {
            get => _lifestyle_brand_tracker;
            set {
                if (Equals(_lifestyle_brand_tracker, value))
                    return;
                _lifestyle_brand_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableSuntanTracker _suntan_tracker;
        [ProtoMember(27)]
        public PersistableSuntanTracker suntan_tracker {
            get => _suntan_tracker;
            set {
                if (Equals(_suntan_tracker, value))
                    return;
                _suntan_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableFamiliarTracker _familiar_tracker;
        [ProtoMember(28)]
        public PersistableFamiliarTracker familiar_tracker {
            get => _familiar_tracker;
            set {
                if (Equals(_familiar_tracker, value))
                    return;
                _familiar_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableFavoritesTracker _favorites_tracker;
        [ProtoMember(29)]
        public PersistableFavoritesTracker favorites_tracker {
            get => _favorites_tracker;
            set {
                if (Equals(_favorites_tracker, value))
                    return;
                _favorites_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableDegreeTracker _degree_tracker;
        [ProtoMember(30)]
        public PersistableDegreeTracker degree_tracker {
            get => _degree_tracker;
            set {
                if (Equals(_degree_tracker, value))
                    return;
                _degree_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableOrganizationTracker _organization_tracker;
        [ProtoMember(31)]
        public PersistableOrganizationTracker organization_tracker {
            get => _organization_tracker;
            set {
                if (Equals(_organization_tracker, value))
                    return;
                _organization_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableFixupTracker _fixup_tracker;
        [ProtoMember(32)]
        public PersistableFixupTracker fixup_tracker {
            get => _fixup_tracker;
            set {
                if (Equals(_fixup_tracker, value))
                    return;
                _fixup_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableTraitStatisticTracker _trait_statistic_tracker;
        [ProtoMember(33)]
        public PersistableTraitStatisticTracker trait_statistic_tracker {
            get => _trait_statistic_tracker;
            set {
                if (Equals(_trait_statistic_tracker, value))
                    return;
                _trait_statistic_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private PersistableLunarEffectTracker _lunar_effect_tracker;
        [ProtoMember(34)]
        public PersistableLunarEffectTracker lunar_effect_tracker {
            get => _lunar_effect_tracker;
            set {
                if (Equals(_lunar_effect_tracker, value))
                    return;
                _lunar_effect_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Field tag 35, the highest used here; DATA_TYPE calls it PersistableJewelryTracker
        /// (0x44). A new property needs an unused tag above 35 so it can't be confused with
        /// existing data.
        /// </summary>
        private PersistableJewelryTracker _jewelry_tracker;
        [ProtoMember(35)]
        public PersistableJewelryTracker jewelry_tracker {
            get => _jewelry_tracker;
            set {
                if (Equals(_jewelry_tracker, value))
                    return;
                _jewelry_tracker = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Accessors that attach this message to a PersistenceMaster.PersistableData as extension
        /// field 21001, since PersistableData declares no member for it. Its methods are plain
        /// static ones taking the container explicitly, not C# extension methods.
        /// </summary>
        public static class Extensions
        {
            /// <summary>
            /// Returns null for a null container; otherwise protobuf-net reads field 21001 from the
            /// container's extension store and decodes it as this type, giving null when the field
            /// is absent.
            /// </summary>
            public static PersistableSimInfoAttributes Getpersistable_data(PersistenceMaster.PersistableData obj) =>
                obj == null ? null : Extensible.GetValue<PersistableSimInfoAttributes>(obj, 21001);

            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableSimInfoAttributes value)
            {
                // AppendValue adds another encoded copy of field 21001 rather than replacing one,
                // so calling this twice on the same container leaves two copies in its extension
                // data.
                Extensible.AppendValue<PersistableSimInfoAttributes>(obj, 21001, value);
            }
        }
    }
}
