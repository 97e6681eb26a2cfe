/*
 * Protobuf-net message contracts that also serve as view models: each type derives from
 * ViewModelBase, so a deserialized message can be bound and edited directly. Every scalar setter
 * follows one pattern. It ignores a value equal to the current one; otherwise it stores the value,
 * sets IsChanged and raises OnPropertyChanged. Repeated fields are get-only lists created with the
 * object. Each type keeps a private extension object, so fields with tags it does not declare can
 * be held alongside the known ones.
 */
namespace EA.Draneto.Network
{
    using SolneNia.ViewModels;
    using ProtoBuf;

    #region messages.proto
    /// <summary>
    /// Holds Entitlement data
    /// </summary>
    [ProtoContract]
    public class ListOfEntitlements : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Created lazily by Extensible.GetExtensionObject; it stays null until protobuf-net needs
        /// to store or read fields this contract does not map.
        /// </summary>
        private IExtension __pbn__extensionData;

        /// <summary>
        /// Explicit interface implementation, so the extension store is reachable only through
        /// IExtensible and not through the view model's public members.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Tag 1 is the wire identity of this list, and renumbering it breaks reading of data
        /// written with the current tag. The list has no setter, so deserialization adds entries to
        /// the instance created here rather than replacing it.
        /// </summary>
        [ProtoMember(1)]
        public global::System.Collections.Generic.List<Entitlement> Entitlements { get; } = new global::System.Collections.Generic.List<Entitlement>();

        [ProtoContract]
        public class Entitlement : ViewModelBase, IExtensible
        {
            private IExtension __pbn__extensionData;
            private ulong idField;
            private uint useCountField;
            private ulong entitlementIdField;
            private uint entitlementVersionField;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// IsRequired makes protobuf-net write this member even when it holds its default, so
            /// an Id of 0 still appears on the wire.
            /// </summary>
            [ProtoMember(1, IsRequired = true)]
            public ulong Id
            {
                get => this.idField;
                set
                {
                    // Assigning the value already held raises no notification and leaves IsChanged
                    // untouched; every setter in the file repeats this guard.
                    if (idField.Equals(value))
                        return;
                    idField = value;
                    this.IsChanged = true;
                    OnPropertyChanged();
                }
            }

            [ProtoMember(2, IsRequired = true)]
            public uint UseCount
            {
                get => this.useCountField;
                set
                {
                    if (useCountField.Equals(value))
                        return;
                    useCountField = value;
                    this.IsChanged = true;
                    OnPropertyChanged();
                }
            }

            /// <summary>
            /// This lowercase name differs in style from Id and UseCount, but protobuf-net matches
            /// members by tag number. Names can therefore change without affecting the wire format,
            /// while the numbers cannot.
            /// </summary>
            [ProtoMember(3, IsRequired = true)]
            public ulong entitlementId
            {
                get => this.entitlementIdField;
                set
                {
                    if (entitlementIdField.Equals(value))
                        return;
                    entitlementIdField = value;
                    this.IsChanged = true;
                    OnPropertyChanged();
                }
            }

            [ProtoMember(4, IsRequired = true)]
            public uint entitlementVersion
            {
                get => this.entitlementVersionField;
                set
                {
                    if (entitlementVersionField.Equals(value))
                        return;
                    entitlementVersionField = value;
                    this.IsChanged = true;
                    OnPropertyChanged();
                }
            }
        }
    }

    [ProtoContract]
    public class ResourceKey : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Nullable backing fields separate "never set" from zero, though the getters below turn
        /// null into 0.
        /// </summary>
        private uint? typeField;
        private uint? groupField;
        private ulong? instanceField;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public uint type
        {
            get => this.typeField ?? default(uint);
            set
            {
                // The guard compares against the getter, not the field. Assigning 0 while
                // typeField is null therefore returns early and leaves the field null, while any
                // other value, such as 5, is stored and flagged as a change.
                if (type == value)
                    return;
                typeField = value;
                this.IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Always true, so type is written even when its backing field is null; in that case the
        /// getter supplies 0.
        /// </summary>
        public bool ShouldSerializetype() => true;

        /// <summary>
        /// Clears the backing field directly, bypassing the setter, so IsChanged is not set and no
        /// property change is raised; afterwards the getter reports 0.
        /// </summary>
        public void Resettype() => typeField = null;

        [ProtoMember(2)]
        public uint group
        {
            get => this.groupField ?? default(uint);
            set
            {
                if (group == value)
                    return;
                groupField = value;
                this.IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializegroup() => true;

        public void Resetgroup() => groupField = null;

        [ProtoMember(3)]
        public ulong instance
        {
            get => this.instanceField ?? default(ulong);
            set
            {
                if (instance == value)
                    return;
                instanceField = value;
                this.IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializeinstance() => true;

        public void Resetinstance() => instanceField = null;
    }

    /// <summary>
    /// In per-content DXP-based payload scheme
    /// used to define a list of resources for an entitlement (topic or loot table).
    /// </summary>
    [ProtoContract]
    public class ResourceKeyList : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The list order follows the order of the repeated field on the wire, and items are added
        /// to this instance during deserialization.
        /// </summary>
        [ProtoMember(1)]
        public global::System.Collections.Generic.List<ResourceKey> resource_keys { get; } = new global::System.Collections.Generic.List<ResourceKey>();
    }

    #endregion

    #region PushMessaging.proto
    [ProtoContract]
    public class Catalog : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong timestampField;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Required, so a timestamp of 0 is still serialized; the setter flags a change only when
        /// the value actually differs.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ulong timestamp
        {
            get => this.timestampField;
            set
            {
                if (timestampField.Equals(value))
                    return;
                timestampField = value;
                this.IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Holds a list of product definitions
        /// </summary>
        [ProtoMember(2)]
        public global::System.Collections.Generic.List<Product> products { get; } = new global::System.Collections.Generic.List<Product>();
    }

    [ProtoContract]
    public class Country : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private string countryCodeField;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public string countryCode
        {
            get => this.countryCodeField;
            set
            {
                // String == compares by value, ordinally, so assigning the same code again, or
                // null over null, does nothing.
                if (countryCodeField == value)
                    return;
                countryCodeField = value;
                this.IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Product costs
        /// </summary>
        [ProtoMember(2)]
        public global::System.Collections.Generic.List<Price> prices { get; } = new global::System.Collections.Generic.List<Price>();
    }

    [ProtoContract]
    public class ViewedEntitlements : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// Uses the same get-only list pattern as Entitlements: deserialization appends into this
        /// instance, so code holding the list reference sees the loaded items.
        /// </summary>
        [ProtoMember(1)]
        public global::System.Collections.Generic.List<EntitlementNotification> viewed_entitlements { get; } = new global::System.Collections.Generic.List<EntitlementNotification>();
    }

    #endregion
}
