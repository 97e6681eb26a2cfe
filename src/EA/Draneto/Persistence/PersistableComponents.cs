/*
 * Defines protobuf-net message contracts for several saved components, each also a view model.
 * Each scalar property is stored in a nullable field where null means "never set". Its getter
 * returns a fallback value when the field is null. Its setter writes only when the value differs,
 * then sets IsChanged and raises OnPropertyChanged. The ShouldSerializeX methods let protobuf-net
 * omit unset fields, and the ResetX methods return a field to unset. Each top-level type's nested
 * Extensions class reads or writes that type as a numbered extension field on
 * PersistenceMaster.PersistableData.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace EA.Draneto.Persistence
{
	// EA.Draneto.Persistence.PersistableCanvasComponent
	[ProtoContract]
	public class PersistableCanvasComponent : ViewModelBase, IExtensible
	{
		/// <summary>
		/// Stores this component inside a PersistableData message as extension field 21019; the
		/// getter and setter must keep using the same number or saved data will not round-trip.
		/// </summary>
		public static class Extensions
		{
			/// <summary>
			/// Returns null for a null obj; otherwise Extensible.GetValue reads field 21019 from
			/// obj's extension data.
			/// </summary>
			public static PersistableCanvasComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj == null)
				{
					return null;
				}
				return Extensible.GetValue<PersistableCanvasComponent>(obj, 21019);
			}

			/// <summary>
			/// Extensible.AppendValue adds the value to obj's extension data under field 21019;
			/// unlike the getter there is no null check on obj before the library call.
			/// </summary>
			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableCanvasComponent value)
			{
				Extensible.AppendValue<PersistableCanvasComponent>(obj, 21019, value);
			}
		}

		/// <summary>
		/// Holds fields read from the wire that this class does not declare, so they are written
		/// back out unchanged; it is only allocated through GetExtensionObject.
		/// </summary>
		private IExtension __pbn__extensionData;

		/// <summary>
		/// A nullable backing field lets the class tell an absent field (null) apart from an
		/// explicit 0; each property below uses the same scheme.
		/// </summary>
		private ulong? __pbn__texture_id;

		private uint? __pbn__reveal_level;

		private uint? __pbn__effect;

		private string __pbn__time_stamp;

		private ulong? __pbn__stage_texture_id;

		private ulong? __pbn__overlay_texture_id;

		private ulong? __pbn__reveal_texture_id;

		private uint? __pbn__outfit_category;

		private bool? __pbn__locked;

		private uint? __pbn__no_op_version;

		private ulong? __pbn__reveal_texture_id_B;

		private bool? __pbn__is_linked_canvas;

		/// <summary>
		/// Explicit IExtensible member used by protobuf-net; the store is created in
		/// __pbn__extensionData only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// The setter compares against the getter, not the raw field, so assigning 0 to an unset
		/// texture_id is a no-op: the field stays null, IsChanged stays as it was and nothing is
		/// serialized. Assigning 5 stores 5, sets IsChanged and notifies "texture_id".
		/// </summary>
		[ProtoMember(1)]
		public ulong texture_id
		{
			get
			{
				return __pbn__texture_id ?? 0;
			}
			set
			{
				if (texture_id != value)
				{
					__pbn__texture_id = value;
					// IsChanged is set before the notification, so handlers of PropertyChanged
					// already see the object as changed.
					IsChanged = true;
					OnPropertyChanged("texture_id");
				}
			}
		}

		/// <summary>
		/// protobuf-net calls this by naming convention; a field is written only after a setter
		/// stored a value, even if that value equals the fallback.
		/// </summary>
		public bool ShouldSerializetexture_id()
		{
			return __pbn__texture_id != null;
		}

		/// <summary>
		/// Clears the field back to unset without touching IsChanged or raising PropertyChanged, so
		/// bindings are not told that the getter's value may have changed.
		/// </summary>
		public void Resettexture_id()
		{
			__pbn__texture_id = null;
		}

		[ProtoMember(2)]
		public uint reveal_level
		{
			get
			{
				return __pbn__reveal_level ?? 0u;
			}
			set
			{
				if (reveal_level != value)
				{
					__pbn__reveal_level = value;
					IsChanged = true;
					OnPropertyChanged("reveal_level");
				}
			}
		}

		public bool ShouldSerializereveal_level()
		{
			return __pbn__reveal_level != null;
		}

		public void Resetreveal_level()
		{
			__pbn__reveal_level = null;
		}

		/// <summary>
		/// The fallback here is uint.MaxValue, not 0, and DefaultValue matches it; assigning
		/// uint.MaxValue to an unset effect is therefore a no-op, while assigning 0 stores and
		/// serializes 0.
		/// </summary>
		[ProtoMember(3)]
		[DefaultValue(uint.MaxValue)]
		public uint effect
		{
			get
			{
				return __pbn__effect ?? uint.MaxValue;
			}
			set
			{
				if (effect != value)
				{
					__pbn__effect = value;
					IsChanged = true;
					OnPropertyChanged("effect");
				}
			}
		}

		public bool ShouldSerializeeffect()
		{
			return __pbn__effect != null;
		}

		public void Reseteffect()
		{
			__pbn__effect = null;
		}

		/// <summary>
		/// Unlike the numeric properties, the setter compares the raw field ordinally. Assigning ""
		/// to an unset time_stamp (null) counts as a change: "" is stored, IsChanged is set and
		/// ShouldSerializetime_stamp turns true. Assigning null to a set value clears it through
		/// the change path.
		/// </summary>
		[ProtoMember(4)]
		[DefaultValue("")]
		public string time_stamp
		{
			get
			{
				return __pbn__time_stamp ?? "";
			}
			set
			{
				if (!string.Equals(__pbn__time_stamp, value, StringComparison.Ordinal))
				{
					__pbn__time_stamp = value;
					IsChanged = true;
					OnPropertyChanged("time_stamp");
				}
			}
		}

		public bool ShouldSerializetime_stamp()
		{
			return __pbn__time_stamp != null;
		}

		public void Resettime_stamp()
		{
			__pbn__time_stamp = null;
		}

		[ProtoMember(5)]
		public ulong stage_texture_id
		{
			get
			{
				return __pbn__stage_texture_id ?? 0;
			}
			set
			{
				if (stage_texture_id != value)
				{
					__pbn__stage_texture_id = value;
					IsChanged = true;
					OnPropertyChanged("stage_texture_id");
				}
			}
		}

		public bool ShouldSerializestage_texture_id()
		{
			return __pbn__stage_texture_id != null;
		}

		public void Resetstage_texture_id()
		{
			__pbn__stage_texture_id = null;
		}

		[ProtoMember(6)]
		public ulong overlay_texture_id
		{
			get
			{
				return __pbn__overlay_texture_id ?? 0;
			}
			set
			{
				if (overlay_texture_id != value)
				{
					__pbn__overlay_texture_id = value;
					IsChanged = true;
					OnPropertyChanged("overlay_texture_id");
				}
			}
		}

		public bool ShouldSerializeoverlay_texture_id()
		{
			return __pbn__overlay_texture_id != null;
		}

		public void Resetoverlay_texture_id()
		{
			__pbn__overlay_texture_id = null;
		}

		[ProtoMember(7)]
		public ulong reveal_texture_id
		{
			get
			{
				return __pbn__reveal_texture_id ?? 0;
			}
			set
			{
				if (reveal_texture_id != value)
				{
					__pbn__reveal_texture_id = value;
					IsChanged = true;
					OnPropertyChanged("reveal_texture_id");
				}
			}
		}

		public bool ShouldSerializereveal_texture_id()
		{
			return __pbn__reveal_texture_id != null;
		}

		public void Resetreveal_texture_id()
		{
			__pbn__reveal_texture_id = null;
		}

		[ProtoMember(8)]
		public uint outfit_category
		{
			get
			{
				return __pbn__outfit_category ?? 0u;
			}
			set
			{
				if (outfit_category != value)
				{
					__pbn__outfit_category = value;
					IsChanged = true;
					OnPropertyChanged("outfit_category");
				}
			}
		}

		public bool ShouldSerializeoutfit_category()
		{
			return __pbn__outfit_category != null;
		}

		public void Resetoutfit_category()
		{
			__pbn__outfit_category = null;
		}

		/// <summary>
		/// Fallback is false, so assigning false to an unset locked does nothing and leaves it
		/// unserialized.
		/// </summary>
		[ProtoMember(9)]
		public bool locked
		{
			get
			{
				return __pbn__locked ?? false;
			}
			set
			{
				if (locked != value)
				{
					__pbn__locked = value;
					IsChanged = true;
					OnPropertyChanged("locked");
				}
			}
		}

		public bool ShouldSerializelocked()
		{
			return __pbn__locked != null;
		}

		public void Resetlocked()
		{
			__pbn__locked = null;
		}

		[ProtoMember(10)]
		public uint no_op_version
		{
			get
			{
				return __pbn__no_op_version ?? 0u;
			}
			set
			{
				if (no_op_version != value)
				{
					__pbn__no_op_version = value;
					IsChanged = true;
					OnPropertyChanged("no_op_version");
				}
			}
		}

		public bool ShouldSerializeno_op_version()
		{
			return __pbn__no_op_version != null;
		}

		public void Resetno_op_version()
		{
			__pbn__no_op_version = null;
		}

		/// <summary>
		/// Field number 11 is a separate slot from reveal_texture_id (7); both follow the same
		/// unset-means-0 rule.
		/// </summary>
		[ProtoMember(11)]
		public ulong reveal_texture_id_B
		{
			get
			{
				return __pbn__reveal_texture_id_B ?? 0;
			}
			set
			{
				if (reveal_texture_id_B != value)
				{
					__pbn__reveal_texture_id_B = value;
					IsChanged = true;
					OnPropertyChanged("reveal_texture_id_B");
				}
			}
		}

		public bool ShouldSerializereveal_texture_id_B()
		{
			return __pbn__reveal_texture_id_B != null;
		}

		public void Resetreveal_texture_id_B()
		{
			__pbn__reveal_texture_id_B = null;
		}

		[ProtoMember(12)]
		public bool is_linked_canvas
		{
			get
			{
				return __pbn__is_linked_canvas ?? false;
			}
			set
			{
				if (is_linked_canvas != value)
				{
					__pbn__is_linked_canvas = value;
					IsChanged = true;
					OnPropertyChanged("is_linked_canvas");
				}
			}
		}

		public bool ShouldSerializeis_linked_canvas()
		{
			return __pbn__is_linked_canvas != null;
		}

		public void Resetis_linked_canvas()
		{
			__pbn__is_linked_canvas = null;
		}
	}
	// EA.Draneto.Persistence.PersistableDeathTracker
	[ProtoContract]
	public class PersistableDeathTracker : ViewModelBase, IExtensible
	{
		/// <summary>
		/// Same pattern as the canvas component, using extension field 21020 of PersistableData.
		/// </summary>
		public static class Extensions
		{
			public static PersistableDeathTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj == null)
				{
					return null;
				}
				// Field 21020 must match the setter below.
				return Extensible.GetValue<PersistableDeathTracker>(obj, 21020);
			}

			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableDeathTracker value)
			{
				Extensible.AppendValue<PersistableDeathTracker>(obj, 21020, value);
			}
		}

		private IExtension __pbn__extensionData;

		private uint? __pbn__death_type;

		private ulong? __pbn__death_time;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// Getter returns 0 while unset; setting 0 on an unset death_type leaves it absent from the
		/// output.
		/// </summary>
		[ProtoMember(1)]
		public uint death_type
		{
			get
			{
				return __pbn__death_type ?? 0u;
			}
			set
			{
				if (death_type != value)
				{
					__pbn__death_type = value;
					IsChanged = true;
					OnPropertyChanged("death_type");
				}
			}
		}

		public bool ShouldSerializedeath_type()
		{
			return __pbn__death_type != null;
		}

		public void Resetdeath_type()
		{
			__pbn__death_type = null;
		}

		/// <summary>
		/// death_time uses the same unset-means-0 rule as death_type.
		/// </summary>
		[ProtoMember(2)]
		public ulong death_time
		{
			get
			{
				return __pbn__death_time ?? 0;
			}
			set
			{
				if (death_time != value)
				{
					__pbn__death_time = value;
					IsChanged = true;
					OnPropertyChanged("death_time");
				}
			}
		}

		public bool ShouldSerializedeath_time()
		{
			return __pbn__death_time != null;
		}

		public void Resetdeath_time()
		{
			__pbn__death_time = null;
		}
	}
	// EA.Draneto.Persistence.PersistableOwnableComponent
	[ProtoContract]
	public class PersistableOwnableComponent : ViewModelBase, IExtensible
	{
		/// <summary>
		/// Stored as extension field 21021 of PersistableData.
		/// </summary>
		public static class Extensions
		{
			public static PersistableOwnableComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj == null)
				{
					return null;
				}
				return Extensible.GetValue<PersistableOwnableComponent>(obj, 21021);
			}

			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableOwnableComponent value)
			{
				Extensible.AppendValue<PersistableOwnableComponent>(obj, 21021, value);
			}
		}

		private IExtension __pbn__extensionData;

		private ulong? __pbn__sim_owner_id;

		private ulong? __pbn__household_owner_id;

		private string __pbn__custom_name;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// The two owner ids are independent fields; either can be unset (reads as 0) while the
		/// other holds a value.
		/// </summary>
		[ProtoMember(1)]
		public ulong sim_owner_id
		{
			get
			{
				return __pbn__sim_owner_id ?? 0;
			}
			set
			{
				if (sim_owner_id != value)
				{
					__pbn__sim_owner_id = value;
					IsChanged = true;
					OnPropertyChanged("sim_owner_id");
				}
			}
		}

		public bool ShouldSerializesim_owner_id()
		{
			return __pbn__sim_owner_id != null;
		}

		public void Resetsim_owner_id()
		{
			__pbn__sim_owner_id = null;
		}

		[ProtoMember(2)]
		public ulong household_owner_id
		{
			get
			{
				return __pbn__household_owner_id ?? 0;
			}
			set
			{
				if (household_owner_id != value)
				{
					__pbn__household_owner_id = value;
					IsChanged = true;
					OnPropertyChanged("household_owner_id");
				}
			}
		}

		public bool ShouldSerializehousehold_owner_id()
		{
			return __pbn__household_owner_id != null;
		}

		public void Resethousehold_owner_id()
		{
			__pbn__household_owner_id = null;
		}

		/// <summary>
		/// Same ordinal raw-field comparison as time_stamp, so "" and unset are distinct states
		/// here too.
		/// </summary>
		[ProtoMember(3)]
		[DefaultValue("")]
		public string custom_name
		{
			get
			{
				return __pbn__custom_name ?? "";
			}
			set
			{
				if (!string.Equals(__pbn__custom_name, value, StringComparison.Ordinal))
				{
					__pbn__custom_name = value;
					IsChanged = true;
					OnPropertyChanged("custom_name");
				}
			}
		}

		public bool ShouldSerializecustom_name()
		{
			return __pbn__custom_name != null;
		}

		public void Resetcustom_name()
		{
			__pbn__custom_name = null;
		}
	}
	// EA.Draneto.Persistence.PersistableFlowingPuddleComponent
	[ProtoContract]
	public class PersistableFlowingPuddleComponent : ViewModelBase, IExtensible
	{
		/// <summary>
		/// Stored as extension field 21022 of PersistableData.
		/// </summary>
		public static class Extensions
		{
			public static PersistableFlowingPuddleComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj == null)
				{
					return null;
				}
				return Extensible.GetValue<PersistableFlowingPuddleComponent>(obj, 21022);
			}

			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableFlowingPuddleComponent value)
			{
				Extensible.AppendValue<PersistableFlowingPuddleComponent>(obj, 21022, value);
			}
		}

		private IExtension __pbn__extensionData;

		/// <summary>
		/// Plain array with no nullable wrapper or ShouldSerialize method; the getter returns null
		/// until something assigns it.
		/// </summary>
		private ulong[] puddle_ids_;

		private bool? __pbn__is_active;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong[] puddle_ids
		{
			get
			{
				return puddle_ids_;
			}
			set
			{
				// object.Equals on arrays compares references, so assigning a new array with
				// identical contents counts as a change. Changing elements of the current array in
				// place sets no IsChanged and raises no notification.
				if (!object.Equals(puddle_ids_, value))
				{
					puddle_ids_ = value;
					IsChanged = true;
					OnPropertyChanged("puddle_ids");
				}
			}
		}

		/// <summary>
		/// DefaultValue(false) matches the getter's fallback; setting false on an unset is_active
		/// is a no-op.
		/// </summary>
		[ProtoMember(2)]
		[DefaultValue(false)]
		public bool is_active
		{
			get
			{
				return __pbn__is_active ?? false;
			}
			set
			{
				if (is_active != value)
				{
					__pbn__is_active = value;
					IsChanged = true;
					OnPropertyChanged("is_active");
				}
			}
		}

		public bool ShouldSerializeis_active()
		{
			return __pbn__is_active != null;
		}

		public void Resetis_active()
		{
			__pbn__is_active = null;
		}
	}
	// EA.Draneto.Persistence.PersistableAdventureTracker
	[ProtoContract]
	public class PersistableAdventureTracker : ViewModelBase, IExtensible
	{
		/// <summary>
		/// Both fields are plain ulongs with no unset state and no ShouldSerialize methods; they
		/// read as 0 until assigned.
		/// </summary>
		[ProtoContract]
		public class AdventureMomentPair : ViewModelBase, IExtensible
		{
			private IExtension __pbn__extensionData;

			private ulong adventure_id_;

			private ulong adventure_moment_id_;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
			}

			/// <summary>
			/// IsRequired makes protobuf-net write this member even when it is 0.
			/// </summary>
			[ProtoMember(1, IsRequired = true)]
			public ulong adventure_id
			{
				get
				{
					return adventure_id_;
				}
				set
				{
					if (adventure_id_ != value)
					{
						adventure_id_ = value;
						IsChanged = true;
						OnPropertyChanged("adventure_id");
					}
				}
			}

			[ProtoMember(2, IsRequired = true)]
			public ulong adventure_moment_id
			{
				get
				{
					return adventure_moment_id_;
				}
				set
				{
					if (adventure_moment_id_ != value)
					{
						adventure_moment_id_ = value;
						IsChanged = true;
						OnPropertyChanged("adventure_moment_id");
					}
				}
			}
		}

		/// <summary>
		/// Unlike AdventureMomentPair, all three fields are optional and are omitted from the
		/// output until a setter stores a value.
		/// </summary>
		[ProtoContract]
		public class AdventureMomentCooldowns : ViewModelBase, IExtensible
		{
			private IExtension __pbn__extensionData;

			private ulong? __pbn__adventure_id;

			private ulong? __pbn__adventure_moment_id;

			private ulong? __pbn__adventure_cooldown;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
			}

			[ProtoMember(1)]
			public ulong adventure_id
			{
				get
				{
					return __pbn__adventure_id ?? 0;
				}
				set
				{
					if (adventure_id != value)
					{
						__pbn__adventure_id = value;
						IsChanged = true;
						OnPropertyChanged("adventure_id");
					}
				}
			}

			public bool ShouldSerializeadventure_id()
			{
				return __pbn__adventure_id != null;
			}

			public void Resetadventure_id()
			{
				__pbn__adventure_id = null;
			}

			[ProtoMember(2)]
			public ulong adventure_moment_id
			{
				get
				{
					return __pbn__adventure_moment_id ?? 0;
				}
				set
				{
					if (adventure_moment_id != value)
					{
						__pbn__adventure_moment_id = value;
						IsChanged = true;
						OnPropertyChanged("adventure_moment_id");
					}
				}
			}

			public bool ShouldSerializeadventure_moment_id()
			{
				return __pbn__adventure_moment_id != null;
			}

			public void Resetadventure_moment_id()
			{
				__pbn__adventure_moment_id = null;
			}

			/// <summary>
			/// adventure_cooldown reads as 0 while unset.
			/// </summary>
			[ProtoMember(3)]
			public ulong adventure_cooldown
			{
				get
				{
					return __pbn__adventure_cooldown ?? 0;
				}
				set
				{
					if (adventure_cooldown != value)
					{
						__pbn__adventure_cooldown = value;
						IsChanged = true;
						OnPropertyChanged("adventure_cooldown");
					}
				}
			}

			public bool ShouldSerializeadventure_cooldown()
			{
				return __pbn__adventure_cooldown != null;
			}

			public void Resetadventure_cooldown()
			{
				__pbn__adventure_cooldown = null;
			}
		}

		/// <summary>
		/// Stored as extension field 21023 of PersistableData.
		/// </summary>
		public static class Extensions
		{
			public static PersistableAdventureTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj == null)
				{
					return null;
				}
				return Extensible.GetValue<PersistableAdventureTracker>(obj, 21023);
			}

			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableAdventureTracker value)
			{
				Extensible.AppendValue<PersistableAdventureTracker>(obj, 21023, value);
			}
		}

		private IExtension __pbn__extensionData;

		/// <summary>
		/// Get-only and initialized, so protobuf-net fills this same list on load and it is never
		/// null. Adding or removing entries does not set IsChanged or raise PropertyChanged.
		/// </summary>
		[ProtoMember(1)]
		public List<AdventureMomentPair> adventures
		{
			get;
		} = new List<AdventureMomentPair>();


		/// <summary>
		/// Same get-only list behaviour as adventures.
		/// </summary>
		[ProtoMember(2)]
		public List<AdventureMomentCooldowns> adventure_cooldowns
		{
			get;
		} = new List<AdventureMomentCooldowns>();


		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
	// EA.Draneto.Persistence.PersistableAppearanceTracker
	[ProtoContract]
	public class PersistableAppearanceTracker : ViewModelBase, IExtensible
	{
		/// <summary>
		/// guid and seed are independent optional fields, each reading as 0 while unset.
		/// </summary>
		[ProtoContract]
		public class AppearanceTrackerModifier : ViewModelBase, IExtensible
		{
			private IExtension __pbn__extensionData;

			private ulong? __pbn__guid;

			private uint? __pbn__seed;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
			}

			[ProtoMember(1)]
			public ulong guid
			{
				get
				{
					return __pbn__guid ?? 0;
				}
				set
				{
					if (guid != value)
					{
						__pbn__guid = value;
						IsChanged = true;
						OnPropertyChanged("guid");
					}
				}
			}

			public bool ShouldSerializeguid()
			{
				return __pbn__guid != null;
			}

			public void Resetguid()
			{
				__pbn__guid = null;
			}

			[ProtoMember(2)]
			public uint seed
			{
				get
				{
					return __pbn__seed ?? 0u;
				}
				set
				{
					if (seed != value)
					{
						__pbn__seed = value;
						IsChanged = true;
						OnPropertyChanged("seed");
					}
				}
			}

			public bool ShouldSerializeseed()
			{
				return __pbn__seed != null;
			}

			public void Resetseed()
			{
				__pbn__seed = null;
			}
		}

		/// <summary>
		/// Stored as extension field 21036 of PersistableData.
		/// </summary>
		public static class Extensions
		{
			public static PersistableAppearanceTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj == null)
				{
					return null;
				}
				// The getter and setter must agree on field 21036.
				return Extensible.GetValue<PersistableAppearanceTracker>(obj, 21036);
			}

			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableAppearanceTracker value)
			{
				Extensible.AppendValue<PersistableAppearanceTracker>(obj, 21036, value);
			}
		}

		private IExtension __pbn__extensionData;

		/// <summary>
		/// Get-only, pre-created list filled in place when loading; changes to its contents go
		/// unnoticed by IsChanged.
		/// </summary>
		[ProtoMember(1)]
		public List<AppearanceTrackerModifier> appearance_modifiers
		{
			get;
		} = new List<AppearanceTrackerModifier>();


		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
