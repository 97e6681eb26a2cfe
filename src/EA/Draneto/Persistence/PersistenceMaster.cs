/*
 * Defines the top-level protobuf-net container for saved data: a list of PersistableData entries
 * under field 1, each tagged with a DATA_TYPE value naming the kind of tracker or component it
 * carries. An entry's payload isn't a declared member; other types attach it through protobuf
 * extension fields, as PersistableSimInfoAttributes.Extensions does with field 21001. Both classes
 * keep undeclared fields in an extension store, so they are preserved across a load and save.
 */
using ProtoBuf;
using System.Collections.Generic;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class PersistenceMaster : SolneNia.ViewModels.ViewModelBase, ProtoBuf.IExtensible
    {
        private IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// One entry of the master list. Its contract declares only the type field; any payload
        /// sits in the extension store reached through IExtensible.
        /// </summary>
        [ProtoContract]
        public class PersistableData : SolneNia.ViewModels.ViewModelBase, ProtoBuf.IExtensible
        {
            private IExtension __pbn__extensionData;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
                Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// The numeric values are what the encoded type field holds, so existing members must
            /// keep their numbers and new kinds need unused ones.
            /// </summary>
            [ProtoContract]
            public enum DATA_TYPE
            {
                SimInfoAttribute = 0x1,
                StateComponent = 0x2,
                RelationshipTracker = 0x3,
                Relationship = 0x4,
                CommodityTracker = 0x5,
                StatisticsTracker = 0x6,
                ObjectPreferences = 0x7,
                CraftingComponent = 0x8,
                ObjectOwnership = 0x9,
                Stereo = 0xA,
                InventoryItemComponent = 0xB,
                LightingComponent = 0xC,
                EventDataTracker = 0xD,
                NameComponent = 0xE,
                StoredSimInfoComponent = 0xF,
                PregnancyTracker = 0x10,
                SimPermissions = 0x11,
                TraitTracker = 0x12,
                CanvasComponent = 0x13,
                DeathTracker = 0x14,
                OwnableComponent = 0x15,
                FlowingPuddleComponent = 0x16,
                AdventureTracker = 0x17,
                StatisticComponent = 0x18,
                GenealogyTracker = 0x19,
                ObjectRelationshipComponent = 0x1A,
                SimKnowledge = 0x1B,
                ObjectAgeComponent = 0x1C,
                GardeningComponent = 0x1D,
                SpawnerComponent = 0x1E,
                OccultTracker = 0x1F,
                MannequinComponent = 0x20,
                AppearanceTracker = 0x21,
                RetailComponent = 0x22,
                PortalLockingComponent = 0x23,
                StoryProgressionTracker = 0x24,
                ParentToSimHeadComponent = 0x25,
                StolenComponent = 0x26,
                /// <summary>
                /// Values jump from 0x26 to 0x2A, so 0x27 through 0x29 have no member.
                /// </summary>
                RankedStatistic = 0x2A,
                GameComponent = 0x2B,
                SicknessTracker = 0x2C,
                RelicTracker = 0x2D,
                StoredObjectInfoComponent = 0x2E,
                StoredAudioComponent = 0x2F,
                SituationSchedulerComponent = 0x30,
                LifestyleBrandTracker = 0x31,
                SuntanTracker = 0x32,
                ObjectClaimComponent = 0x33,
                DegreeTracker = 0x34,
                OrganizationTracker = 0x35,
                ScholarshipLetterComponent = 0x36,
                ObjectLockingComponent = 0x37,
                FixupTracker = 0x38,
                UtilitiesComponent = 0x39,
                StoredInfoComponent = 0x3A,
                ObjectMarketplaceComponent = 0x3B,
                ModularObjectComponent = 0x3C,
                StoredActorLocationComponent = 0x3D,
                FishingLocationComponent = 0x3E,
                AnimalPreferenceComponent = 0x3F,
                AnimalObjectComponent = 0x40,
                ObjectFashionMarketplaceComponent = 0x41,
                LunarEffectTracker = 0x42,
                BrandingIconComponent = 0x43,
                PersistableJewelryTracker = 0x44,
                PersistableJewelryComponent = 0x45,
                PersistableChargeableComponent = 0x46,
            }

            /// <summary>
            /// Starts at SimInfoAttribute (1), so a newly created entry reports that kind until
            /// type is assigned.
            /// </summary>
            private DATA_TYPE _type = DATA_TYPE.SimInfoAttribute;
            /// <summary>
            /// IsRequired makes protobuf-net write this field on every save even when it equals the
            /// default, so each encoded entry states its kind.
            /// </summary>
            [ProtoMember(1, IsRequired = true)]
            public DATA_TYPE type {
                get => _type;
                set {
                    // Compares enum values directly; assigning the current kind does nothing and
                    // raises no notification.
                    if (_type == value)
                        return;
                    _type = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Get-only and created with the object, so it is never null; protobuf-net appends decoded
        /// entries to it, and adding or removing entries does not touch IsChanged.
        /// </summary>
        [ProtoMember(1)]
        public List<PersistableData> data {
            get;
        } = new List<PersistableData>();
    }
}
