/*
 * Defines the protobuf-net message contracts for saved game state: lost-and-found object locators,
 * Sim culling, story progression, civic policies and per-street data. Every scalar lives in a
 * nullable backing field, which lets an unset field be told apart from one holding the default.
 * Getters fall back to a default, and setters skip a value equal to the current one; otherwise
 * they store it, set IsChanged and call OnPropertyChanged. The ShouldSerializeX and ResetX methods
 * follow protobuf-net's naming pattern, which decides whether a field is written and clears it.
 * Messages nest by composition: PersistableStreetService holds PersistableStreetData, which holds
 * civic provider and eco footprint data.
 */
namespace EA.Draneto.Persistence
{
	#region Messages
	/// <summary>
	///   Persistence class for a locator to a blue box owned object which is not in the world.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class PersistableObjectLocator : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Keeps any wire fields this contract has no member for. The GetExtensionObject below
		/// passes it to protobuf-net by ref, so the library can create it on demand and write those
		/// fields out again on the next save.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		/// <summary>
		/// The bytes are stored as given. Nothing in this class reads inside them.
		/// </summary>
		private byte[] __pbn__object;
		/// <summary>
		/// A null here means the field was never set or read. The public getter then reports 0, and
		/// ShouldSerializezone_id returns false, so field 2 is left out of the output.
		/// </summary>
		private ulong? __pbn__zone_id;
		private ulong? __pbn__open_street_id;
		private ulong? __pbn__sim_id;
		private ulong? __pbn__household_id;
		private float? __pbn__time_before_lost;
		private float? __pbn__time_stamp;


		  /// <summary>
		  /// This is an explicit interface implementation, so it is reachable only through an
		  /// IExtensible reference, which is how protobuf-net calls it. With createIfMissing false
		  /// it can return null when no unknown fields were read.
		  /// </summary>
		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		/// <summary>
		/// Member 1 uses the default bytes encoding. A null array is treated as absent because
		/// ShouldSerializeobject checks for null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public byte[] @object
		{
			get => __pbn__object;
			set
			{
				// Arrays do not override Equals, so this compares references. Assigning the same
				// instance, or null when null is stored, is a no-op. A new array with identical
				// contents still counts as a change and sets IsChanged.
				if (global::System.Object.Equals(@object, value)) return;
				
				__pbn__object = value;
				// IsChanged is set before OnPropertyChanged runs, so anything reacting to the
				// notification already sees the object flagged as changed.
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(@object));
			}
		}
			public bool ShouldSerializeobject() => __pbn__object != null;
			/// <summary>
			/// Writes the field directly and bypasses the setter, so clearing it neither sets
			/// IsChanged nor calls OnPropertyChanged.
			/// </summary>
			public void Resetobject() => __pbn__object = null;

		/// <summary>
		///   The instance value of the zone reference. This will be valid only for locators to objects in zones.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong zone_id
		{
			// FixedSize makes protobuf-net write this field as fixed64, always 8 bytes, instead of
			// a varint. A reader must use the same format for field 2, as it must for fields 3 to
			// 5.
			get => __pbn__zone_id ?? default(ulong);
			set
			{
				// The comparison uses the getter, which yields 0 when unset. Assigning 0 to an
				// unset zone_id therefore returns here and leaves the backing null, so nothing is
				// written for it. Assigning 5 stores 5 and flags the change.
				if (zone_id == value) return;

				__pbn__zone_id = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(zone_id));
			}
		}
			public bool ShouldSerializezone_id() => __pbn__zone_id != null;
			public void Resetzone_id() => __pbn__zone_id = null;

		/// <summary>
		///   The ID of the open street that the object is on. This will be valid only for locators to objects in zones.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong open_street_id
		{
			get => __pbn__open_street_id ?? default(ulong);
			set
			{
				if (open_street_id == value) return;

				__pbn__open_street_id = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(open_street_id));
			}
		}
			public bool ShouldSerializeopen_street_id() => __pbn__open_street_id != null;
			public void Resetopen_street_id() => __pbn__open_street_id = null;

		/// <summary>
		///   The ID of the individual Sim that the object was tracked for. This will be valid only for locators to objects that follow an individual Sim. Note: This will no longer be valid if the Object Cloner tuning is enabled.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong sim_id
		{
			// The getter returns 0 when no Sim id was set or read, the same value as an explicitly
			// stored 0.
			get => __pbn__sim_id ?? default(ulong);
			set
			{
				if (sim_id == value) return;

				__pbn__sim_id = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(sim_id));
			}
		}
			public bool ShouldSerializesim_id() => __pbn__sim_id != null;
			public void Resetsim_id() => __pbn__sim_id = null;

		/// <summary>
		///   The ID of the household that owned the object prior to it getting lost.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong household_id
		{
			// Once set, the stored value stays unless Resethousehold_id clears it. Assigning 0
			// afterwards stores 0 rather than clearing it.
			get => __pbn__household_id ?? default(ulong);
			set
			{
				if (household_id == value) return;

				__pbn__household_id = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(household_id));
			}
		}
			public bool ShouldSerializehousehold_id() => __pbn__household_id != null;
			public void Resethousehold_id() => __pbn__household_id = null;

		/// <summary>
		///   The time that was remaining in the map flag before the object went to the blue box.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6)]
		public float time_before_lost
		{
			// Member 6 has no DataFormat, so protobuf-net uses its default float encoding. An
			// unset field reads as 0.
			get => __pbn__time_before_lost ?? default(float);
			set
			{
				// The == operator is false for NaN, so assigning NaN always passes this check and
				// marks the object changed, even when NaN is already stored.
				if (time_before_lost == value) return;

				__pbn__time_before_lost = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(time_before_lost));
			}
		}
			public bool ShouldSerializetime_before_lost() => __pbn__time_before_lost != null;
			public void Resettime_before_lost() => __pbn__time_before_lost = null;

		/// <summary>
		///   The game time the last time the object was found by an active household.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7)]
		public float time_stamp
		{
			get => __pbn__time_stamp ?? default(float);
			set
			{
				// As with time_before_lost, assigning 0 while the field is unset is a no-op and
				// leaves field 7 unwritten.
				if (time_stamp == value) return;

				__pbn__time_stamp = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(time_stamp));
			}
		}
			public bool ShouldSerializetime_stamp() => __pbn__time_stamp != null;
			public void Resettime_stamp() => __pbn__time_stamp = null;

		/// <summary>
		///   True if the object should return to the individual Sim that the object is lost with when found.
		/// </summary>
		private bool? __pbn__return_to_individual_sim;
		/// <summary>
		/// DefaultValue(false) agrees with the getter's fallback. A missing field 8 and a stored
		/// false read the same through the property; only ShouldSerializereturn_to_individual_sim
		/// tells them apart.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool return_to_individual_sim
		{
			get => __pbn__return_to_individual_sim ?? default(bool);
			set
			{
				if (return_to_individual_sim == value) return;

				__pbn__return_to_individual_sim = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(return_to_individual_sim));
			}
		}
			public bool ShouldSerializereturn_to_individual_sim() => __pbn__return_to_individual_sim != null;
			public void Resetreturn_to_individual_sim() => __pbn__return_to_individual_sim = null;
	}
	
	/// <summary>
	///   The unique identifier for an object that was cloned with the object cloner.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class ClonedObjectsLocator : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// These fields have the same fixed64 encoding as PersistableObjectLocator, but different
		/// field numbers: zone and street ids are members 1 and 2 here, not 2 and 3.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private ulong? __pbn__zone_id;
		private ulong? __pbn__open_street_id;
		private ulong? __pbn__object_id;

		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		/// <summary>
		///   The zone ID that this cloned object lived in.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong zone_id
		{
			// Unset reads as 0. Assigning 0 while unset is a no-op, so that field 1 stays
			// unwritten.
			get => __pbn__zone_id ?? default(ulong);
			set
			{
				if (zone_id == value) return;

				__pbn__zone_id = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(zone_id));
			}
		}
			public bool ShouldSerializezone_id() => __pbn__zone_id != null;
			public void Resetzone_id() => __pbn__zone_id = null;

		/// <summary>
		///   The open street ID that this cloned object lived on.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong open_street_id
		{
			get => __pbn__open_street_id ?? default(ulong);
			set
			{
				if (open_street_id == value) return;

				__pbn__open_street_id = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(open_street_id));
			}
		}
			public bool ShouldSerializeopen_street_id() => __pbn__open_street_id != null;
			public void Resetopen_street_id() => __pbn__open_street_id = null;

		/// <summary>
		///   The ID of the cloned object.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong object_id
		{
			// The id is written as fixed64 under field 3. Resetobject_id clears it without marking
			// the object changed.
			get => __pbn__object_id ?? default(ulong);
			set
			{
				if (object_id == value) return;

				__pbn__object_id = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(object_id));
			}
		}
			public bool ShouldSerializeobject_id() => __pbn__object_id != null;
			public void Resetobject_id() => __pbn__object_id = null;
	}
	
	/// <summary>
	///   Top level class that contains a list of objects that are in the blue box but are not visible to a player. The service will attempt to attach these objects to Sims in case they are still alive but outside of households abilities to affect them. The service also contains a list of objects that should have clones in the blue box destroyed.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class PersistableObjectLostAndFound : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The class has no scalar members; all of its data sits in the two lists below plus any
		/// unknown fields kept here.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;

		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		/// <summary>
		/// The list is get-only and created with the object, so it is never null, and protobuf-net
		/// appends each decoded locator to it on read. Adding or removing items goes through no
		/// setter, so it neither sets IsChanged nor calls OnPropertyChanged on this object.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public global::System.Collections.Generic.List<PersistableObjectLocator> locators { get; } = new global::System.Collections.Generic.List<PersistableObjectLocator>();
		
		/// <summary>
		/// Field 2 is encoded as a separate repeated message list. An empty list contributes
		/// nothing to the output.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public global::System.Collections.Generic.List<ClonedObjectsLocator> clones_to_delete { get; } = new global::System.Collections.Generic.List<ClonedObjectsLocator>();
	}
	
	/// <summary>
	///   An Individual sim to include in the <see cref="PersistableCullingService"/>
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class PersistableCullingServiceInteractingSim : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private ulong? __pbn__sim_id;
		private float? __pbn__time_stamp;

		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		/// <summary>
		/// Member 1 has no DataFormat, so sim_id is written as a varint here, unlike the fixed64
		/// sim_id in PersistableObjectLocator. Small ids take fewer bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public ulong sim_id
		{
			get => __pbn__sim_id ?? default(ulong);
			set
			{
				// Assigning 0 to an unset sim_id returns early, leaving the field absent rather
				// than written as 0.
				if (sim_id == value) return;

				__pbn__sim_id = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(sim_id));
			}
		}
			public bool ShouldSerializesim_id() => __pbn__sim_id != null;
			public void Resetsim_id() => __pbn__sim_id = null;

		[global::ProtoBuf.ProtoMember(2)]
		public float time_stamp
		{
			get => __pbn__time_stamp ?? default(float);
			set
			{
				// A time stamp of 0 and an unset one read the same. ShouldSerializetime_stamp is
				// the only way to tell them apart.
				if (time_stamp == value) return;

				__pbn__time_stamp = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(time_stamp));
			}
		}
			public bool ShouldSerializetime_stamp() => __pbn__time_stamp != null;
			public void Resettime_stamp() => __pbn__time_stamp = null;
	}
	
	/// <summary>
	///   A class that is used to persist the set of Sims that are cullable, and the set of recently cullable Sims.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class PersistableCullingService : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		/// <summary>
		/// This array has no ShouldSerialize or Reset pair, so null is its only unset state.
		/// Clearing it means assigning null through the setter, which flags the change.
		/// </summary>
		private ulong[] __pbn__sims_to_cull;

		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		/// <summary>
		/// It is declared before member 1, but the protobuf field number, not the declaration
		/// order, identifies the data on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public ulong[] sims_to_cull
		{
			get => __pbn__sims_to_cull;
			set
			{
				// The comparison is by reference, as for every array here: mutating an element in
				// place goes through no setter and leaves IsChanged untouched.
				if (global::System.Object.Equals(__pbn__sims_to_cull, value)) return;
				
				__pbn__sims_to_cull = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(sims_to_cull));
			}
		}

		/// <summary>
		/// Holds one entry per interacting Sim. The collection is filled in place on read and never
		/// replaced.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public global::System.Collections.Generic.List<PersistableCullingServiceInteractingSim> interacting_sims { get; } = new global::System.Collections.Generic.List<PersistableCullingServiceInteractingSim>();
	}
	
	/// <summary>
	///   A base class for all story progression actions performed by <see cref="PersistableStoryProgressionService"/>.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class PersistableUniversityStoryProgressionAction : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private ulong? __pbn__next_update_time;

		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		/// <summary>
		/// Written as a varint under field 1. An unset value reads as 0, the same as a stored 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public ulong next_update_time {
			get => __pbn__next_update_time ?? default(ulong);
			set {
				// Assigning 0 while unset returns early, so field 1 stays absent from the output.
				if (next_update_time == value) return;
				
				__pbn__next_update_time = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(next_update_time));
			}
		}
			public bool ShouldSerializenext_update_time() => __pbn__next_update_time != null;
			public void Resetnext_update_time() => __pbn__next_update_time = null;
	}
	
	/// <summary>
	///   Main class for story progression persistence.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class PersistableStoryProgressionService : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		/// <summary>
		/// Holds the nested message by reference. Edits made through the instance the getter
		/// returns do not pass through this setter, so they set IsChanged on the nested object
		/// only.
		/// </summary>
		private PersistableUniversityStoryProgressionAction __pbn__university_action;

		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1)]
		public PersistableUniversityStoryProgressionAction university_action
		{
			get => __pbn__university_action;
			set
			{
				// Object.Equals returns early when both sides are the same instance or both are
				// null. Otherwise it defers to the stored object's Equals.
				if (global::System.Object.Equals(__pbn__university_action, value)) return;
				
				__pbn__university_action = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(university_action));
			}
		}
	}
	
	/// <summary>
	///   Persistence object to save a Sim's civic policy.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class PersistableCivicPolicyCustomData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private ulong? __pbn__policy_id;
		private byte[] __pbn__custom_data;

		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		/// <summary>
		/// The policy id is a varint under field 1 and reads as 0 when unset.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public ulong policy_id
		{
			get => __pbn__policy_id ?? default(ulong);
			set
			{
				if (policy_id == value) return;

				__pbn__policy_id = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(policy_id));
			}
		}
			public bool ShouldSerializepolicy_id() => __pbn__policy_id != null;
			public void Resetpolicy_id() => __pbn__policy_id = null;

		[global::ProtoBuf.ProtoMember(2)]
		public byte[] custom_data
		{
			get => __pbn__custom_data;
			set
			{
				// This compares through the getter, which returns the backing array, so the check
				// is by reference as for the other byte arrays.
				if (global::System.Object.Equals(custom_data, value)) return;
				
				__pbn__custom_data = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(custom_data));
			}
		}
			public bool ShouldSerializecustom_data() => __pbn__custom_data != null;
			public void Resetcustom_data() => __pbn__custom_data = null;
	}
	
	/// <summary>
	/// Pairs one layer value with an array of policy values. Instances are collected in
	/// PersistableCivicPolicyProviderData.turned_off_default_conditional_layers.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class PersistableDefaultConditionalLayerData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private ulong? __pbn__layer;
		private ulong[] __pbn__policies;

		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1)]
		public ulong layer
		{
			get => __pbn__layer ?? default(ulong);
			set
			{
				// Assigning 0 to an unset layer is a no-op, so field 1 stays absent.
				if (layer == value) return;

				__pbn__layer = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(layer));
			}
		}
			public bool ShouldSerializelayer() => __pbn__layer != null;
			public void Resetlayer() => __pbn__layer = null;

		[global::ProtoBuf.ProtoMember(2)]
		public ulong[] policies
		{
			get => __pbn__policies;
			set
			{
				// The setter replaces the whole array. Assigning the same instance after changing
				// its elements returns here without flagging a change.
				if (global::System.Object.Equals(__pbn__policies, value)) return;
				
				__pbn__policies = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(policies));
			}
		}
	}
	
	/// <summary>
	///   Contains saved information for a CivicPolicyProvider.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class PersistableCivicPolicyProviderData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The three tracker fields hold nested messages and stay null until assigned or read. The
		/// three ulong arrays have no ShouldSerialize pair, so null is their only unset state.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private PersistableCommodityTracker __pbn__commodity_tracker;
		private PersistableStatisticsTracker __pbn__statistics_tracker;
		private PersistableRankedStatisticTracker __pbn__ranked_statistic_tracker;
		private ulong[] __pbn__balloted_policy_ids;
		private ulong[] __pbn__up_for_repeal_policy_ids;
		private ulong[] __pbn__loaded_conditional_layers;
		private bool? __pbn__requires_initial_layer_setup;

		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		/// <summary>
		/// Each entry carries a policy id plus its opaque custom bytes. The list is never null and
		/// is filled in place on read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public global::System.Collections.Generic.List<PersistableCivicPolicyCustomData> policy_data { get; } = new global::System.Collections.Generic.List<PersistableCivicPolicyCustomData>();
		
		[global::ProtoBuf.ProtoMember(2)]
		public PersistableCommodityTracker commodity_tracker
		{
			get => __pbn__commodity_tracker;
			set
			{
				// Replacing a tracker with a different instance flags the change. Editing the
				// current tracker through its own setters does not mark this object changed.
				if (global::System.Object.Equals(__pbn__commodity_tracker, value)) return;
				
				__pbn__commodity_tracker = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(commodity_tracker));
			}
		}

		[global::ProtoBuf.ProtoMember(3)]
		public PersistableStatisticsTracker statistics_tracker
		{
			get => __pbn__statistics_tracker;
			set
			{
				if (global::System.Object.Equals(__pbn__statistics_tracker, value)) return;
				
				__pbn__statistics_tracker = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(statistics_tracker));
			}
		}

		[global::ProtoBuf.ProtoMember(4)]
		public PersistableRankedStatisticTracker ranked_statistic_tracker
		{
			get => __pbn__ranked_statistic_tracker;
			set
			{
				if (global::System.Object.Equals(__pbn__ranked_statistic_tracker, value)) return;
				
				__pbn__ranked_statistic_tracker = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(ranked_statistic_tracker));
			}
		}

		[global::ProtoBuf.ProtoMember(5)]
		public ulong[] balloted_policy_ids
		{
			get => __pbn__balloted_policy_ids;
			set
			{
				// The check is by reference, so assigning a freshly built array with the same ids
				// still counts as a change.
				if (global::System.Object.Equals(__pbn__balloted_policy_ids, value)) return;
				
				__pbn__balloted_policy_ids = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(balloted_policy_ids));
			}
		}

		[global::ProtoBuf.ProtoMember(6)]
		public ulong[] up_for_repeal_policy_ids
		{
			get => __pbn__up_for_repeal_policy_ids;
			set
			{
				if (global::System.Object.Equals(__pbn__up_for_repeal_policy_ids, value)) return;
				
				__pbn__up_for_repeal_policy_ids = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(up_for_repeal_policy_ids));
			}
		}

		[global::ProtoBuf.ProtoMember(7)]
		public ulong[] loaded_conditional_layers
		{
			get => __pbn__loaded_conditional_layers;
			set
			{
				if (global::System.Object.Equals(__pbn__loaded_conditional_layers, value)) return;
				
				__pbn__loaded_conditional_layers = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(loaded_conditional_layers));
			}
		}

		/// <summary>
		/// Members 7 and 8 are separate fields. This one is a list of messages, each holding a
		/// layer and its policies, while member 7 is a flat id array.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8)]
		public global::System.Collections.Generic.List<PersistableDefaultConditionalLayerData> turned_off_default_conditional_layers { get; } = new global::System.Collections.Generic.List<PersistableDefaultConditionalLayerData>();

		[global::ProtoBuf.ProtoMember(9)]
		[global::System.ComponentModel.DefaultValue(true)]
		public bool requires_initial_layer_setup
		{
			// Here the fallback is true, not the type default. A saved record without field 9
			// therefore reads back as requiring initial layer setup.
			get => __pbn__requires_initial_layer_setup ?? true;
			set
			{
				// Assigning true while unset returns early and leaves the field absent. Assigning
				// false stores it, so ShouldSerializerequires_initial_layer_setup turns true and
				// field 9 is written. Resetrequires_initial_layer_setup makes the getter report
				// true again.
				if (requires_initial_layer_setup == value) return;

				__pbn__requires_initial_layer_setup = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(requires_initial_layer_setup));
			}
		}
			public bool ShouldSerializerequires_initial_layer_setup() => __pbn__requires_initial_layer_setup != null;
			public void Resetrequires_initial_layer_setup() => __pbn__requires_initial_layer_setup = null;
	}
	
	/// <summary>
	///   Contains Additional EcoFootprint information saved on a per street basis.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class PersistableStreetEcoFootprintData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private EcoFootprintStateType? __pbn__current_eco_footprint_state;
		private bool? __pbn__effects_are_simulated;
		private float? __pbn__convergence;

		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		/// <summary>
		///   The eco footprint state of a street.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		[global::System.ComponentModel.DefaultValue(EcoFootprintStateType.NEUTRAL)]
		public EcoFootprintStateType current_eco_footprint_state
		{
			// An unset state reads as NEUTRAL, matching the DefaultValue attribute. Assigning
			// NEUTRAL while unset returns early and writes nothing for field 1.
			get => __pbn__current_eco_footprint_state ?? EcoFootprintStateType.NEUTRAL;
			set
			{
				if (current_eco_footprint_state == value) return;

				__pbn__current_eco_footprint_state = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(current_eco_footprint_state));
			}
		}
			public bool ShouldSerializecurrent_eco_footprint_state() => __pbn__current_eco_footprint_state != null;
			public void Resetcurrent_eco_footprint_state() => __pbn__current_eco_footprint_state = null;

		[global::ProtoBuf.ProtoMember(2)]
		public bool effects_are_simulated
		{
			// An unset field reads as false. Only an explicit true, or false assigned after a
			// true, gets stored and written.
			get => __pbn__effects_are_simulated ?? default(bool);
			set
			{
				if (effects_are_simulated == value) return;

				__pbn__effects_are_simulated = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(effects_are_simulated));
			}
		}
			public bool ShouldSerializeeffects_are_simulated() => __pbn__effects_are_simulated != null;
			public void Reseteffects_are_simulated() => __pbn__effects_are_simulated = null;

		[global::ProtoBuf.ProtoMember(3)]
		public float convergence
		{
			// Member 3 uses protobuf-net's default float encoding. As in the other float setters,
			// NaN never compares equal and always flags a change.
			get => __pbn__convergence ?? default(float);
			set
			{
				if (convergence == value) return;

				__pbn__convergence = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(convergence));
			}
		}
			public bool ShouldSerializeconvergence() => __pbn__convergence != null;
			public void Resetconvergence() => __pbn__convergence = null;
	}
	
	/// <summary>
	///   Contains Additional EcoFootprint information saved on a per street basis.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class PersistableStreetData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private ulong? __pbn__street_id;
		private PersistableCivicPolicyProviderData __pbn__civic_provider_data;
		private PersistableStreetEcoFootprintData __pbn__street_eco_footprint_data;

		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		/// <summary>
		/// Written as a varint, unlike the fixed64 open_street_id fields in the two locator
		/// classes. An unset street_id reads as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public ulong street_id
		{
			get => __pbn__street_id ?? default(ulong);
			set
			{
				if (street_id == value) return;

				__pbn__street_id = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(street_id));
			}
		}
			public bool ShouldSerializestreet_id() => __pbn__street_id != null;
			public void Resetstreet_id() => __pbn__street_id = null;

		[global::ProtoBuf.ProtoMember(2)]
		public PersistableCivicPolicyProviderData civic_provider_data
		{
			get => __pbn__civic_provider_data;
			set
			{
				// Both nested members use reference-or-Equals checks. Null is their unset state
				// and clears the member when assigned.
				if (global::System.Object.Equals(__pbn__civic_provider_data, value)) return;
				
				__pbn__civic_provider_data = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(civic_provider_data));
			}
		}

		[global::ProtoBuf.ProtoMember(3)]
		public PersistableStreetEcoFootprintData street_eco_footprint_data
		{
			get => __pbn__street_eco_footprint_data;
			set
			{
				// Replacing the eco footprint data flags this object. Changes inside the nested
				// object mark only that object.
				if (global::System.Object.Equals(__pbn__street_eco_footprint_data, value)) return;
				
				__pbn__street_eco_footprint_data = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(street_eco_footprint_data));
			}
		}
	}
	
	/// <summary>
	///   Contains collective information about street policies that need to be persisted.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class PersistableStreetService : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		/// <summary>
		/// Holds one PersistableStreetData per street. The list is never null, and adding entries
		/// does not set IsChanged on the service.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public global::System.Collections.Generic.List<PersistableStreetData> street_data { get; } = new global::System.Collections.Generic.List<PersistableStreetData>();
	}
	
	/// <summary>
	///   Contains information for an individual street policy.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class PersistableCivicPolicyStreetPolicyData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private bool? __pbn__enacted;

		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1)]
		public bool enacted
		{
			// The flag reads as false when unset. Assigning false while unset writes nothing for
			// field 1.
			get => __pbn__enacted ?? default(bool);
			set
			{
				if (enacted == value) return;

				__pbn__enacted = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(enacted));
			}
		}
			public bool ShouldSerializeenacted() => __pbn__enacted != null;
			public void Resetenacted() => __pbn__enacted = null;

		/// <summary>
		/// Reuses PersistableCivicPolicyCustomData, so each effect entry is an id plus opaque
		/// bytes, the same shape as policy_data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public global::System.Collections.Generic.List<PersistableCivicPolicyCustomData> effect_data { get; } = new global::System.Collections.Generic.List<PersistableCivicPolicyCustomData>();
	}

	/// <summary>
	/// Carries one start_tick value, written as a varint under field 1. An unset field reads as 0.
	/// </summary>
	[global::ProtoBuf.ProtoContract()]
	public class PersistableCivicPolicyStreetConditionalLayerEffectData : global::SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private ulong? __pbn__start_tick;

		  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1)]
		public ulong start_tick
		{
			get => __pbn__start_tick ?? default(ulong);
			set
			{
				// Assigning 0 to an unset start_tick returns early, leaving the field absent.
				// Resetstart_tick clears a stored value without flagging a change.
				if (start_tick == value) return;

				__pbn__start_tick = value;
				base.IsChanged = true;
				base.OnPropertyChanged(nameof(start_tick));
			}
		}
			public bool ShouldSerializestart_tick() => __pbn__start_tick != null;
			public void Resetstart_tick() => __pbn__start_tick = null;
	}
	#endregion
}
