
/*
 * Defines protocol buffer messages, serialized with protobuf-net, that also act as view models:
 * scenario goal updates, scenario and situation outcomes, a scenario-ended notice, and social
 * friend, persona, search and player-list messages. Every property setter takes the same path:
 * compare the new value with the current one, store it, set IsChanged, then raise
 * OnPropertyChanged with the property's name. Optional scalar and string fields use a nullable
 * backing field whose null state means the field is absent from the wire. The paired
 * ShouldSerialize and Reset methods let the serializer test and clear that state. Repeated fields
 * are read-only lists created with each instance. Every class keeps unrecognized wire fields in
 * extension data so they survive being read and written again.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{

    /// <summary>
    /// Carries seven display fields, all reference types, so a null field is the unset state and
    /// needs no presence flag. The ProtoMember numbers 1 to 7 are the wire identity of each field,
    /// and changing one breaks compatibility with data already encoded.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SituationOutcomeData : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
    	/// <summary>
    	/// Holds any fields read from the wire whose tags this contract does not declare; it stays
    	/// null until the serializer needs to store something there.
    	/// </summary>
    	private global::ProtoBuf.IExtension __pbn__extensionData;
    	/// <summary>
    	/// Passes the backing field by reference so the protobuf-net helper can create and store
    	/// the extension object lazily when createIfMissing is true. When createIfMissing is false,
    	/// it returns whatever is already held.
    	/// </summary>
    	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    
    	/// <summary>
    	/// Stays null until assigned or read; protobuf-net does not write null reference members,
    	/// so an unset name is simply omitted from the encoded message.
    	/// </summary>
    	private LocalizedString __pbn__situation_name;
    
    		// <summary>
    		/// Gets or sets the situation name
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(1)]
            public LocalizedString situation_name
            {
            get { return __pbn__situation_name; }
            set 
            {
            	// The static object.Equals returns true for the same reference or two nulls, false
            	// when exactly one side is null, and otherwise defers to LocalizedString's own
            	// Equals. Assigning the same instance twice therefore raises no second
            	// notification.
            	if (object.Equals(__pbn__situation_name, value)) return;
                
                __pbn__situation_name = value;
    
                // IsChanged is set before the event fires, so a handler that reads IsChanged
                // during the notification already sees true; nothing in this class sets it back to
                // false.
                IsChanged = true;
                // The string must match the property name exactly, or bindings listening for this
                // property miss the update; renaming the property means renaming this literal as
                // well.
                OnPropertyChanged("situation_name");
                
            }
            }
    			  
    	private LocalizedString __pbn__outcome_title;
    
    		// <summary>
    		/// Gets or sets the outcome title
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(2)]
            public LocalizedString outcome_title
            {
            get { return __pbn__outcome_title; }
            set 
            {
            	if (object.Equals(__pbn__outcome_title, value)) return;
                
                __pbn__outcome_title = value;
    
                IsChanged = true;
                OnPropertyChanged("outcome_title");
                
            }
            }
    			  
    	private LocalizedString __pbn__outcome_description;
    
    		// <summary>
    		/// Gets or sets the outcome description
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(3)]
            public LocalizedString outcome_description
            {
            get { return __pbn__outcome_description; }
            set 
            {
            	if (object.Equals(__pbn__outcome_description, value)) return;
                
                __pbn__outcome_description = value;
    
                IsChanged = true;
                OnPropertyChanged("outcome_description");
                
            }
            }
    			  
    	private LocalizedString __pbn__next_steps_description;
    
    		// <summary>
    		/// Gets or sets the next steps description
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(4)]
            public LocalizedString next_steps_description
            {
            get { return __pbn__next_steps_description; }
            set 
            {
            	if (object.Equals(__pbn__next_steps_description, value)) return;
                
                __pbn__next_steps_description = value;
    
                IsChanged = true;
                OnPropertyChanged("next_steps_description");
                
            }
            }
    			  
    	/// <summary>
    	/// Whether an equal-looking key counts as a change depends on ResourceKey's Equals. Without
    	/// an override, two separate instances with the same contents compare unequal and each
    	/// assignment notifies.
    	/// </summary>
    	private ResourceKey __pbn__reward_1_icon;
    
    		// <summary>
    		/// Gets or sets the reward #1 icon
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(5)]
            public ResourceKey reward_1_icon
            {
            get { return __pbn__reward_1_icon; }
            set 
            {
            	if (object.Equals(__pbn__reward_1_icon, value)) return;
                
                __pbn__reward_1_icon = value;
    
                IsChanged = true;
                OnPropertyChanged("reward_1_icon");
                
            }
            }
    			  
    	private LocalizedString __pbn__reward_1_name;
    
    		// <summary>
    		/// Gets or sets the reward #1 name
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(6)]
            public LocalizedString reward_1_name
            {
            get { return __pbn__reward_1_name; }
            set 
            {
            	if (object.Equals(__pbn__reward_1_name, value)) return;
                
                __pbn__reward_1_name = value;
    
                IsChanged = true;
                OnPropertyChanged("reward_1_name");
                
            }
            }
    			  
    	private LocalizedString __pbn__reward_1_tooltip;
    
    		// <summary>
    		/// Gets or sets the reward #1 tooltip
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(7)]
            public LocalizedString reward_1_tooltip
            {
            get { return __pbn__reward_1_tooltip; }
            set 
            {
            	if (object.Equals(__pbn__reward_1_tooltip, value)) return;
                
                __pbn__reward_1_tooltip = value;
    
                IsChanged = true;
                OnPropertyChanged("reward_1_tooltip");
                
            }
            }
    			  
    }

    /// <summary>
    /// Groups a header icon and name with the goals shown under it; instances travel as elements of
    /// ScenarioGoalsUpdate.goal_groups, each encoded as a nested message.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class ScenarioGoalGroup : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
    	private global::ProtoBuf.IExtension __pbn__extensionData;
    	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    
    	/// <summary>
    	/// IconInfo is written as a nested message under tag 1 when non-null; the same
    	/// object.Equals rule as the other reference fields decides whether a set counts as a
    	/// change.
    	/// </summary>
    	private IconInfo __pbn__header_icon;
    
    		// <summary>
    		/// Gets or sets the header icon
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(1)]
            public IconInfo header_icon
            {
            get { return __pbn__header_icon; }
            set 
            {
            	if (object.Equals(__pbn__header_icon, value)) return;
                
                __pbn__header_icon = value;
    
                IsChanged = true;
                OnPropertyChanged("header_icon");
                
            }
            }
    			  
    	private LocalizedString __pbn__header_name;
    
    		// <summary>
    		/// Gets or sets the header name
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(2)]
            public LocalizedString header_name
            {
            get { return __pbn__header_name; }
            set 
            {
            	if (object.Equals(__pbn__header_name, value)) return;
                
                __pbn__header_name = value;
    
                IsChanged = true;
                OnPropertyChanged("header_name");
                
            }
            }
    			  
      	/// <summary>
      	/// Created once with the instance and never null, so an empty goal list is just an empty
      	/// list, and no tag 3 entries are written for it. Items read from the wire are added to
      	/// this same list.
      	/// </summary>
      	private readonly global::System.Collections.Generic.List<SituationGoal> __pbn__goals = new global::System.Collections.Generic.List<SituationGoal>();
          // <summary>
          /// Gets the goals
          /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
          public global::System.Collections.Generic.List<SituationGoal> goals
          {
            // No setter exists, so the list can only be edited, never replaced. Add, Remove and
            // Clear on it neither set IsChanged nor raise OnPropertyChanged, so code that mutates
            // it must signal changes itself.
            get { return __pbn__goals; }
          }
      		  
    }

    /// <summary>
    /// Sends a scenario's goal groups together with three optional scalar identifiers; each scalar
    /// can be absent independently of the others.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class ScenarioGoalsUpdate : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
    	private global::ProtoBuf.IExtension __pbn__extensionData;
    	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    
    	/// <summary>
    	/// Null here means tag 1 was never set or read, which the getter alone cannot distinguish
    	/// from an explicit 0.
    	/// </summary>
    	private ulong? __pbn__scenario_id;
    
    		// <summary>
    		/// Gets or sets the Scenario ID
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(1)]
            public ulong scenario_id
            {
            // Collapses the absent state to 0: a freshly constructed update returns 0 here while
            // ShouldSerializescenario_id still returns false.
            get { return __pbn__scenario_id ?? default; }
            set 
            {
            	// The comparison uses the getter's value, not the backing field. On a fresh
            	// instance, setting 0 returns here, the field stays null and 0 is never written.
            	// Setting 5 and then 0 stores 0, keeps the field present and writes it.
            	if (scenario_id == value) return;
                
                __pbn__scenario_id = value;
    
                IsChanged = true;
                OnPropertyChanged("scenario_id");
                
            }
            }
    
    		/// <summary>
    		/// protobuf-net calls this by naming convention to decide whether to write tag 1; it is
    		/// true once a setter has stored a value or a value was read from the wire.
    		/// </summary>
    		public bool ShouldSerializescenario_id() => __pbn__scenario_id != null;
    		/// <summary>
    		/// Clears presence directly on the backing field, bypassing the setter, so no IsChanged
    		/// update or notification occurs even though the getter's result may change, for
    		/// example from 7 to 0.
    		/// </summary>
    		public void Resetscenario_id() => __pbn__scenario_id = null;
    			  
      	/// <summary>
      	/// Element order is preserved through encoding and decoding. Like goals, this list is never
      	/// null and its edits are not reported through OnPropertyChanged.
      	/// </summary>
      	private readonly global::System.Collections.Generic.List<ScenarioGoalGroup> __pbn__goal_groups = new global::System.Collections.Generic.List<ScenarioGoalGroup>();
          // <summary>
          /// Gets the goal groups
          /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
          public global::System.Collections.Generic.List<ScenarioGoalGroup> goal_groups
          {
            get { return __pbn__goal_groups; }
          }
      		  
    	private uint? __pbn__completed_goal_id;
    
    		// <summary>
    		/// Gets or sets the completed goal ID
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(3)]
            public uint completed_goal_id
            {
            // An update that omitted tag 3 and one that sent 0 look the same through this getter;
            // only ShouldSerializecompleted_goal_id tells them apart.
            get { return __pbn__completed_goal_id ?? default; }
            set 
            {
            	if (completed_goal_id == value) return;
                
                __pbn__completed_goal_id = value;
    
                IsChanged = true;
                OnPropertyChanged("completed_goal_id");
                
            }
            }
    
    		public bool ShouldSerializecompleted_goal_id() => __pbn__completed_goal_id != null;
    		public void Resetcompleted_goal_id() => __pbn__completed_goal_id = null;
    			  
    	/// <summary>
    	/// Follows the same optional pattern as scenario_id: null means absent, and the getter
    	/// reports absent as 0.
    	/// </summary>
    	private ulong? __pbn__instance_id;
    
    		// <summary>
    		/// Gets or sets the instance ID
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(4)]
            public ulong instance_id
            {
            get { return __pbn__instance_id ?? default; }
            set 
            {
            	if (instance_id == value) return;
                
                __pbn__instance_id = value;
    
                IsChanged = true;
                OnPropertyChanged("instance_id");
                
            }
            }
    
    		public bool ShouldSerializeinstance_id() => __pbn__instance_id != null;
    		public void Resetinstance_id() => __pbn__instance_id = null;
    			  
    }

    /// <summary>
    /// Holds a single identifier and, unlike the optional ids elsewhere, treats it as always
    /// present.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class ScenarioEnded : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
    	private global::ProtoBuf.IExtension __pbn__extensionData;
    	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    
    	/// <summary>
    	/// A plain ulong with no nullable wrapper, so there is no absent state and no
    	/// ShouldSerialize or Reset pair. IsRequired on the member makes the serializer write tag 1
    	/// even when the value is 0.
    	/// </summary>
    	private ulong __pbn__scenario_id;
    
    		// <summary>
    		/// Gets or sets the Scenario ID
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
            public ulong scenario_id
            {
            get { return __pbn__scenario_id; }
            set 
            {
            	// On a fresh instance, setting 0 returns here without notifying, yet 0 is still
            	// written because the field is required rather than presence-tracked.
            	if (scenario_id == value) return;
                
                __pbn__scenario_id = value;
    
                IsChanged = true;
                OnPropertyChanged("scenario_id");
                
            }
            }
    			  
    }

    /// <summary>
    /// Carries four localized texts, three icon keys, two tooltips and an optional household id.
    /// household_id is the only value-typed field, so it alone has ShouldSerialize and Reset
    /// methods.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class ScenarioOutcomeData : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
    	private global::ProtoBuf.IExtension __pbn__extensionData;
    	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    
    	private LocalizedString __pbn__scenario_name;
    
    		// <summary>
    		/// Gets or sets the scenario name
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(1)]
            public LocalizedString scenario_name
            {
            get { return __pbn__scenario_name; }
            set 
            {
            	if (object.Equals(__pbn__scenario_name, value)) return;
                
                __pbn__scenario_name = value;
    
                IsChanged = true;
                OnPropertyChanged("scenario_name");
                
            }
            }
    			  
    	private LocalizedString __pbn__outcome_title;
    
    		// <summary>
    		/// Gets or sets the outcome title
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(2)]
            public LocalizedString outcome_title
            {
            get { return __pbn__outcome_title; }
            set 
            {
            	if (object.Equals(__pbn__outcome_title, value)) return;
                
                __pbn__outcome_title = value;
    
                IsChanged = true;
                OnPropertyChanged("outcome_title");
                
            }
            }
    			  
    	private LocalizedString __pbn__outcome_description;
    
    		// <summary>
    		/// Gets or sets the outcome description
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(3)]
            public LocalizedString outcome_description
            {
            get { return __pbn__outcome_description; }
            set 
            {
            	if (object.Equals(__pbn__outcome_description, value)) return;
                
                __pbn__outcome_description = value;
    
                IsChanged = true;
                OnPropertyChanged("outcome_description");
                
            }
            }
    			  
    	private LocalizedString __pbn__next_steps_description;
    
    		// <summary>
    		/// Gets or sets the next steps description
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(4)]
            public LocalizedString next_steps_description
            {
            get { return __pbn__next_steps_description; }
            set 
            {
            	if (object.Equals(__pbn__next_steps_description, value)) return;
                
                __pbn__next_steps_description = value;
    
                IsChanged = true;
                OnPropertyChanged("next_steps_description");
                
            }
            }
    			  
    	/// <summary>
    	/// Each of the three icon keys is independent: any of them may be null and is then left out
    	/// of the encoded message.
    	/// </summary>
    	private ResourceKey __pbn__outcome_icon;
    
    		// <summary>
    		/// Gets or sets the outcome icon
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(5)]
            public ResourceKey outcome_icon
            {
            get { return __pbn__outcome_icon; }
            set 
            {
            	if (object.Equals(__pbn__outcome_icon, value)) return;
                
                __pbn__outcome_icon = value;
    
                IsChanged = true;
                OnPropertyChanged("outcome_icon");
                
            }
            }
    			  
    	private ResourceKey __pbn__reward_icon;
    
    		// <summary>
    		/// Gets or sets the reward icon
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(6)]
            public ResourceKey reward_icon
            {
            get { return __pbn__reward_icon; }
            set 
            {
            	if (object.Equals(__pbn__reward_icon, value)) return;
                
                __pbn__reward_icon = value;
    
                IsChanged = true;
                OnPropertyChanged("reward_icon");
                
            }
            }
    			  
    	private ResourceKey __pbn__bonus_icon;
    
    		// <summary>
    		/// Gets or sets the bonus icon
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(7)]
            public ResourceKey bonus_icon
            {
            get { return __pbn__bonus_icon; }
            set 
            {
            	if (object.Equals(__pbn__bonus_icon, value)) return;
                
                __pbn__bonus_icon = value;
    
                IsChanged = true;
                OnPropertyChanged("bonus_icon");
                
            }
            }
    			  
    	/// <summary>
    	/// A nullable ulong, because a value type cannot use null to mark absence the way the
    	/// reference-typed fields around it do.
    	/// </summary>
    	private ulong? __pbn__household_id;
    
    		// <summary>
    		/// Gets or sets the household ID
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(8)]
            public ulong household_id
            {
            get { return __pbn__household_id ?? default; }
            set 
            {
            	// Setting 0 on an instance whose household id was never set leaves it absent,
            	// since the getter already returns 0 and the method exits here.
            	if (household_id == value) return;
                
                __pbn__household_id = value;
    
                IsChanged = true;
                OnPropertyChanged("household_id");
                
            }
            }
    
    		/// <summary>
    		/// True only after a non-zero assignment, a later assignment of any differing value, or
    		/// a value read from tag 8.
    		/// </summary>
    		public bool ShouldSerializehousehold_id() => __pbn__household_id != null;
    		public void Resethousehold_id() => __pbn__household_id = null;
    			  
    	/// <summary>
    	/// Like the other LocalizedString fields, a null tooltip is the unset state and raises no
    	/// notification when set to null again.
    	/// </summary>
    	private LocalizedString __pbn__reward_tooltip;
    
    		// <summary>
    		/// Gets or sets the reward tooltip
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(9)]
            public LocalizedString reward_tooltip
            {
            get { return __pbn__reward_tooltip; }
            set 
            {
            	if (object.Equals(__pbn__reward_tooltip, value)) return;
                
                __pbn__reward_tooltip = value;
    
                IsChanged = true;
                OnPropertyChanged("reward_tooltip");
                
            }
            }
    			  
    	private LocalizedString __pbn__bonus_tooltip;
    
    		// <summary>
    		/// Gets or sets the bonus tooltip
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(10)]
            public LocalizedString bonus_tooltip
            {
            get { return __pbn__bonus_tooltip; }
            set 
            {
            	if (object.Equals(__pbn__bonus_tooltip, value)) return;
                
                __pbn__bonus_tooltip = value;
    
                IsChanged = true;
                OnPropertyChanged("bonus_tooltip");
                
            }
            }
    			  
    }
}
namespace EA.Draneto.Network
{

    /// <summary>
    /// Combines two optional 64-bit ids, three optional strings and an optional flag. Each field
    /// keeps its own presence state, so a message can carry any subset of them.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SocialFriendMsg : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
    	private global::ProtoBuf.IExtension __pbn__extensionData;
    	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    
    	/// <summary>
    	/// Uses the nullable pattern; reading simId on a message that lacks tag 1 yields 0.
    	/// </summary>
    	private ulong? __pbn__simId;
    
    		// <summary>
    		/// Gets or sets the SimID
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(1)]
            public ulong simId
            {
            get { return __pbn__simId ?? default; }
            set 
            {
            	if (simId == value) return;
                
                __pbn__simId = value;
    
                IsChanged = true;
                OnPropertyChanged("simId");
                
            }
            }
    
    		public bool ShouldSerializesimId() => __pbn__simId != null;
    		public void ResetsimId() => __pbn__simId = null;
    			  
    	private ulong? __pbn__nucleusid;
    
    		// <summary>
    		/// Gets or sets the NucleusID
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(2)]
            public ulong nucleusid
            {
            get { return __pbn__nucleusid ?? default; }
            set 
            {
            	if (nucleusid == value) return;
                
                __pbn__nucleusid = value;
    
                IsChanged = true;
                OnPropertyChanged("nucleusid");
                
            }
            }
    
    		public bool ShouldSerializenucleusid() => __pbn__nucleusid != null;
    		public void Resetnucleusid() => __pbn__nucleusid = null;
    			  
    	/// <summary>
    	/// Null marks the note as absent; the getter hides that by returning an empty string
    	/// instead of null.
    	/// </summary>
    	private string __pbn__note;
    
    		// <summary>
    		/// Gets or sets the Note
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(3)]
    		[global::System.ComponentModel.DefaultValue("")]
            public string note
            {
            // Callers never see null from this getter, so a missing note and an empty note both
            // read as "".
            get { return __pbn__note ?? ""; }
            set 
            {
            	// This compares the backing field with Ordinal equality, not the getter's value,
            	// so strings behave differently from numbers. On a fresh instance, setting ""
            	// stores "" because null is not equal to "", notifies, and makes
            	// ShouldSerializenote true, so an empty note is written. Setting null afterwards
            	// also notifies and clears presence.
            	if (string.Equals(__pbn__note, value, global::System.StringComparison.Ordinal)) return;
                
                __pbn__note = value;
    
                IsChanged = true;
                OnPropertyChanged("note");
                
            }
            }
    
    		/// <summary>
    		/// Distinguishes an explicitly empty note, which is written, from one never set, which
    		/// is not.
    		/// </summary>
    		public bool ShouldSerializenote() => __pbn__note != null;
    		public void Resetnote() => __pbn__note = null;
    			  
    	/// <summary>
    	/// prefix and persona follow the same string pattern as note: null is absent, the getter
    	/// falls back to "", and an explicit "" is stored and written.
    	/// </summary>
    	private string __pbn__prefix;
    
    		// <summary>
    		/// Gets or sets the Prefix
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(4)]
    		[global::System.ComponentModel.DefaultValue("")]
            public string prefix
            {
            get { return __pbn__prefix ?? ""; }
            set 
            {
            	if (string.Equals(__pbn__prefix, value, global::System.StringComparison.Ordinal)) return;
                
                __pbn__prefix = value;
    
                IsChanged = true;
                OnPropertyChanged("prefix");
                
            }
            }
    
    		public bool ShouldSerializeprefix() => __pbn__prefix != null;
    		public void Resetprefix() => __pbn__prefix = null;
    			  
    	private string __pbn__persona;
    
    		// <summary>
    		/// Gets or sets the Persona
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(5)]
    		[global::System.ComponentModel.DefaultValue("")]
            public string persona
            {
            get { return __pbn__persona ?? ""; }
            set 
            {
            	if (string.Equals(__pbn__persona, value, global::System.StringComparison.Ordinal)) return;
                
                __pbn__persona = value;
    
                IsChanged = true;
                OnPropertyChanged("persona");
                
            }
            }
    
    		public bool ShouldSerializepersona() => __pbn__persona != null;
    		public void Resetpersona() => __pbn__persona = null;
    			  
    	/// <summary>
    	/// For a bool, the value-type pattern means setting false on a fresh instance does nothing.
    	/// false is written only after the field has held true or was read from the wire.
    	/// </summary>
    	private bool? __pbn__cheatForce;
    
    		// <summary>
    		/// Gets or sets the CheatForce
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(6)]
            public bool cheatForce
            {
            get { return __pbn__cheatForce ?? default; }
            set 
            {
            	if (cheatForce == value) return;
                
                __pbn__cheatForce = value;
    
                IsChanged = true;
                OnPropertyChanged("cheatForce");
                
            }
            }
    
    		public bool ShouldSerializecheatForce() => __pbn__cheatForce != null;
    		public void ResetcheatForce() => __pbn__cheatForce = null;
    			  
    }

    /// <summary>
    /// Holds only a repeated string field; each persona is encoded as its own tag 1 entry in list
    /// order.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SocialPersonaResponseMsg : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
    	private global::ProtoBuf.IExtension __pbn__extensionData;
    	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    
      	private readonly global::System.Collections.Generic.List<string> __pbn__personas = new global::System.Collections.Generic.List<string>();
          // <summary>
          /// Gets the personas
          /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
          public global::System.Collections.Generic.List<string> personas
          {
            get { return __pbn__personas; }
          }
      		  
    }

    /// <summary>
    /// Reports an error code, a message type and two opaque byte identifiers. Each field is
    /// optional and independently present.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SocialGenericResponse : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
    	private global::ProtoBuf.IExtension __pbn__extensionData;
    	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    
    	/// <summary>
    	/// Returns 0 when no error code was sent, which this getter cannot distinguish from an
    	/// explicit code 0.
    	/// </summary>
    	private uint? __pbn__error;
    
    		// <summary>
    		/// Gets or sets the Error
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(1)]
            public uint error
            {
            get { return __pbn__error ?? default; }
            set 
            {
            	if (error == value) return;
                
                __pbn__error = value;
    
                IsChanged = true;
                OnPropertyChanged("error");
                
            }
            }
    
    		public bool ShouldSerializeerror() => __pbn__error != null;
    		public void Reseterror() => __pbn__error = null;
    			  
    	private SocialOpTypes? __pbn__msg_type;
    
    		// <summary>
    		/// Gets or sets the MsgType
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(2)]
    		[global::System.ComponentModel.DefaultValue(SocialOpTypes.SOP_PUBLIC_MIN)]
            public SocialOpTypes msg_type
            {
            // When unset, this returns default(SocialOpTypes), the enum member whose numeric value
            // is 0. Whether it is written is decided by ShouldSerializemsg_type, not by a
            // comparison with the attribute's default.
            get { return __pbn__msg_type ?? default; }
            set 
            {
            	// Enum equality compares underlying numeric values, so assigning the value the
            	// getter already reports on an unset field leaves it absent.
            	if (msg_type == value) return;
                
                __pbn__msg_type = value;
    
                IsChanged = true;
                OnPropertyChanged("msg_type");
                
            }
            }
    
    		public bool ShouldSerializemsg_type() => __pbn__msg_type != null;
    		public void Resetmsg_type() => __pbn__msg_type = null;
    
    	/// <summary>
    	/// Null marks the id as absent; any non-null array, even an empty one, is written under tag
    	/// 3.
    	/// </summary>
    	private byte[] __pbn__postId;
    
    		// <summary>
    		/// Gets or sets the PostId
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(3)]
            public byte[] postId
            {
            get { return __pbn__postId; }
            set 
            {
            	// object.Equals on arrays is reference equality: assigning a new array with
            	// identical bytes counts as a change and notifies. Changing bytes inside the
            	// stored array raises nothing, and because the getter returns the stored array
            	// itself, such edits alter the message directly.
            	if (object.Equals(__pbn__postId, value)) return;
                
                __pbn__postId = value;
    
                IsChanged = true;
                OnPropertyChanged("postId");
                
            }
            }
    
    		public bool ShouldSerializepostId() => __pbn__postId != null;
    		public void ResetpostId() => __pbn__postId = null;
    			  
    	/// <summary>
    	/// Same rules as postId: presence is a non-null array, and change detection is by array
    	/// reference, not contents.
    	/// </summary>
    	private byte[] __pbn__postParentId;
    
    		// <summary>
    		/// Gets or sets the PostParentId
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(4)]
            public byte[] postParentId
            {
            get { return __pbn__postParentId; }
            set 
            {
            	if (object.Equals(__pbn__postParentId, value)) return;
                
                __pbn__postParentId = value;
    
                IsChanged = true;
                OnPropertyChanged("postParentId");
                
            }
            }
    
    		public bool ShouldSerializepostParentId() => __pbn__postParentId != null;
    		public void ResetpostParentId() => __pbn__postParentId = null;
    			  
    }

    /// <summary>
    /// Wraps a list of PlayerInfo entries under tag 1. The nested class keeps its own extension
    /// data, so unknown fields are preserved per player as well as for the list message.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SocialPlayerInfoList : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
    	private global::ProtoBuf.IExtension __pbn__extensionData;
    	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    
      	/// <summary>
      	/// Never null and not change-notified; decoding appends one PlayerInfo per tag 1 entry into
      	/// this existing list.
      	/// </summary>
      	private readonly global::System.Collections.Generic.List<PlayerInfo> __pbn__players = new global::System.Collections.Generic.List<PlayerInfo>();
          // <summary>
          /// Gets the players
          /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
          public global::System.Collections.Generic.List<PlayerInfo> players
          {
            get { return __pbn__players; }
          }
      		  
        /// <summary>
        /// Nested inside SocialPlayerInfoList, so code outside refers to it as
        /// SocialPlayerInfoList.PlayerInfo. It mixes optional strings, an enum, an id and two
        /// flags, each with its own presence state.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public class PlayerInfo : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
        {
        	private global::ProtoBuf.IExtension __pbn__extensionData;
        	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        
        	/// <summary>
        	/// The string pattern applies: an explicit "" counts as present and is written, while
        	/// an unset name reads as "" and is omitted.
        	/// </summary>
        	private string __pbn__AccountName;
        
        		// <summary>
        		/// Gets or sets the AccountName
        		/// </summary>
        		[global::ProtoBuf.ProtoMember(1)]
        		[global::System.ComponentModel.DefaultValue("")]
                public string AccountName
                {
                get { return __pbn__AccountName ?? ""; }
                set 
                {
                	if (string.Equals(__pbn__AccountName, value, global::System.StringComparison.Ordinal)) return;
                    
                    __pbn__AccountName = value;
        
                    IsChanged = true;
                    OnPropertyChanged("AccountName");
                    
                }
                }
        
        		public bool ShouldSerializeAccountName() => __pbn__AccountName != null;
        		public void ResetAccountName() => __pbn__AccountName = null;
        			  
        	private string __pbn__AccountNotes;
        
        		// <summary>
        		/// Gets or sets the AccountNotes
        		/// </summary>
        		[global::ProtoBuf.ProtoMember(2)]
        		[global::System.ComponentModel.DefaultValue("")]
                public string AccountNotes
                {
                get { return __pbn__AccountNotes ?? ""; }
                set 
                {
                	if (string.Equals(__pbn__AccountNotes, value, global::System.StringComparison.Ordinal)) return;
                    
                    __pbn__AccountNotes = value;
        
                    IsChanged = true;
                    OnPropertyChanged("AccountNotes");
                    
                }
                }
        
        		public bool ShouldSerializeAccountNotes() => __pbn__AccountNotes != null;
        		public void ResetAccountNotes() => __pbn__AccountNotes = null;
        			  
        	/// <summary>
        	/// The getter's unset fallback is the enum member with numeric value 0; setting that
        	/// same value on an unset field returns early and leaves it absent.
        	/// </summary>
        	private OnlinePresenceStatus? __pbn__presence;
        
        		// <summary>
        		/// Gets or sets the presence
        		/// </summary>
        		[global::ProtoBuf.ProtoMember(3)]
        		[global::System.ComponentModel.DefaultValue(OnlinePresenceStatus.PRESENCE_UNAVAILABLE)]
                public OnlinePresenceStatus presence
                {
                get { return __pbn__presence ?? default; }
                set 
                {
                	if (presence == value) return;
                    
                    __pbn__presence = value;
        
                    IsChanged = true;
                    OnPropertyChanged("presence");
                    
                }
                }
        
        		public bool ShouldSerializepresence() => __pbn__presence != null;
        		public void Resetpresence() => __pbn__presence = null;
        			  
        	private string __pbn__OnlineStatus2;
        
        		// <summary>
        		/// Gets or sets the OnlineStatus2
        		/// </summary>
        		[global::ProtoBuf.ProtoMember(4)]
        		[global::System.ComponentModel.DefaultValue("")]
                public string OnlineStatus2
                {
                get { return __pbn__OnlineStatus2 ?? ""; }
                set 
                {
                	if (string.Equals(__pbn__OnlineStatus2, value, global::System.StringComparison.Ordinal)) return;
                    
                    __pbn__OnlineStatus2 = value;
        
                    IsChanged = true;
                    OnPropertyChanged("OnlineStatus2");
                    
                }
                }
        
        		public bool ShouldSerializeOnlineStatus2() => __pbn__OnlineStatus2 != null;
        		public void ResetOnlineStatus2() => __pbn__OnlineStatus2 = null;
        			  
        	/// <summary>
        	/// Tags jump from 4 to 9 here. Fields with tags 5 to 8 that arrive on the wire have no
        	/// property in this class and are kept in the extension data instead of being dropped.
        	/// </summary>
        	private ulong? __pbn__NucleusId;
        
        		// <summary>
        		/// Gets or sets the NucleusId
        		/// </summary>
        		[global::ProtoBuf.ProtoMember(9)]
                public ulong NucleusId
                {
                get { return __pbn__NucleusId ?? default; }
                set 
                {
                	if (NucleusId == value) return;
                    
                    __pbn__NucleusId = value;
        
                    IsChanged = true;
                    OnPropertyChanged("NucleusId");
                    
                }
                }
        
        		public bool ShouldSerializeNucleusId() => __pbn__NucleusId != null;
        		public void ResetNucleusId() => __pbn__NucleusId = null;
        			  
        	private string __pbn__PlayerBio;
        
        		// <summary>
        		/// Gets or sets the PlayerBio
        		/// </summary>
        		[global::ProtoBuf.ProtoMember(10)]
        		[global::System.ComponentModel.DefaultValue("")]
                public string PlayerBio
                {
                get { return __pbn__PlayerBio ?? ""; }
                set 
                {
                	if (string.Equals(__pbn__PlayerBio, value, global::System.StringComparison.Ordinal)) return;
                    
                    __pbn__PlayerBio = value;
        
                    IsChanged = true;
                    OnPropertyChanged("PlayerBio");
                    
                }
                }
        
        		public bool ShouldSerializePlayerBio() => __pbn__PlayerBio != null;
        		public void ResetPlayerBio() => __pbn__PlayerBio = null;
        			  
        	/// <summary>
        	/// Unset reads as false. An explicit false is recorded only if the field previously
        	/// held true or was decoded from tag 11.
        	/// </summary>
        	private bool? __pbn__exclude_reported;
        
        		// <summary>
        		/// Gets or sets the exclude_reported
        		/// </summary>
        		[global::ProtoBuf.ProtoMember(11)]
                public bool exclude_reported
                {
                get { return __pbn__exclude_reported ?? default; }
                set 
                {
                	if (exclude_reported == value) return;
                    
                    __pbn__exclude_reported = value;
        
                    IsChanged = true;
                    OnPropertyChanged("exclude_reported");
                    
                }
                }
        
        		public bool ShouldSerializeexclude_reported() => __pbn__exclude_reported != null;
        		public void Resetexclude_reported() => __pbn__exclude_reported = null;
        			  
        	/// <summary>
        	/// Follows the same bool presence rule as exclude_reported, here under tag 12.
        	/// </summary>
        	private bool? __pbn__IsUserBlocked;
        
        		// <summary>
        		/// Gets or sets the IsUserBlocked
        		/// </summary>
        		[global::ProtoBuf.ProtoMember(12)]
                public bool IsUserBlocked
                {
                get { return __pbn__IsUserBlocked ?? default; }
                set 
                {
                	if (IsUserBlocked == value) return;
                    
                    __pbn__IsUserBlocked = value;
        
                    IsChanged = true;
                    OnPropertyChanged("IsUserBlocked");
                    
                }
                }
        
        		public bool ShouldSerializeIsUserBlocked() => __pbn__IsUserBlocked != null;
        		public void ResetIsUserBlocked() => __pbn__IsUserBlocked = null;
        			  
        }
    }

    /// <summary>
    /// Pairs a search prefix with a repeated list of LocalizedStringToken results; the prefix is
    /// tag 1 and the results are tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class SocialSearchMsg : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
    	private global::ProtoBuf.IExtension __pbn__extensionData;
    	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    
    	private string __pbn__prefix;
    		// <summary>
    		/// Gets or sets the Prefix
    		/// </summary>
    		[global::ProtoBuf.ProtoMember(1)]
    		[global::System.ComponentModel.DefaultValue("")]
            public string prefix
            {
            get { return __pbn__prefix ?? ""; }
            set 
            {
            	// Because the backing field is compared with Ordinal equality, "abc" and "ABC"
            	// count as different values, and replacing one with the other notifies.
            	if (string.Equals(__pbn__prefix, value, global::System.StringComparison.Ordinal)) return;
                
                __pbn__prefix = value;
    
                IsChanged = true;
                OnPropertyChanged("prefix");
                
            }
            }
    
    		public bool ShouldSerializeprefix() => __pbn__prefix != null;
    		public void Resetprefix() => __pbn__prefix = null;
    			  
      	/// <summary>
      	/// Never null; each result is a nested LocalizedStringToken message, and adding or removing
      	/// results does not mark the message as changed.
      	/// </summary>
      	private readonly global::System.Collections.Generic.List<LocalizedStringToken> __pbn__search_results = new global::System.Collections.Generic.List<LocalizedStringToken>();
          // <summary>
          /// Gets the search results
          /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
          public global::System.Collections.Generic.List<LocalizedStringToken> search_results
          {
            get { return __pbn__search_results; }
          }
      		  
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
