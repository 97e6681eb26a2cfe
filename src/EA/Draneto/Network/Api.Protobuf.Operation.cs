/*
 * Describes one protobuf-net Operation message: a required Type code from the nested enum, an
 * optional opaque byte payload, an optional MessageTypes context, an optional fixed-width channel
 * mask and a repeated list of OperationChannel entries. Each setter skips an assignment equal to
 * the current value; otherwise it stores the value, sets IsChanged and calls OnPropertyChanged
 * with the property name. Optional members keep a nullable backing field that is read through a
 * default, and protobuf-net consults their ShouldSerialize/Reset methods to leave unset fields off
 * the wire. OperationList gathers Operations, and ObjectCreate carries one OperationList as its
 * required operation_list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace EA.Draneto.Network {
  /// <summary>
  /// Only members marked ProtoMember are serialized, each under its listed field number. Those
  /// numbers, not member names or declaration order, identify the data, so they must stay unchanged
  /// for existing encodings to read back.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public class Operation : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
    /// <summary>
    /// Holds fields that protobuf-net reads but that match no ProtoMember number here, so they are
    /// carried along and written back when the object is serialized again. The field stays null
    /// until the library asks for it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// This is an explicit interface implementation, so it is reachable only through an IExtensible
    /// reference. The field is passed by ref so that Extensible.GetExtensionObject can create the
    /// extension object on first use and store it there.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    
    /// <summary>
    /// Lists the operation codes written to field 1 as varints. The numbers, not the names or
    /// declaration order, appear on the wire, so changing a value or reusing an unassigned one
    /// makes existing data decode as a different member. The 390 members are declared in strictly
    /// ascending order with no value used twice, so each number maps to one name:
    /// ((Type)41).ToString() gives "OBJECT_CREATE". They spread over 1 to 1239, leaving 849 numbers
    /// in that range without a member.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum Type
    {
            
      /// <summary>
      /// 1 is the lowest code and also the initial value of the type field below, so a new
      /// Operation encodes type 1 until something else is assigned. No member has 0, so
      /// default(Type) names nothing and Enum.IsDefined(typeof(Type), 0) is false.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"OBJECT_DELETE")]
      OBJECT_DELETE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_TRANSFORM")]
      SET_TRANSFORM = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_LOCATION")]
      SET_LOCATION = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_MODEL")]
      SET_MODEL = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_RIG")]
      SET_RIG = 5,
            
      /// <summary>
      /// No member has the value 6, so the codes cannot be treated as a dense range:
      /// Enum.IsDefined(typeof(Type), 6) is false and ((Type)6).ToString() returns "6".
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ROUTE_CANCEL")]
      ROUTE_CANCEL = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_FOOTPRINT")]
      SET_FOOTPRINT = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ROUTE_UPDATE")]
      ROUTE_UPDATE = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FOCUS")]
      FOCUS = 10,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FOCUS_NON_BLOCKING")]
      FOCUS_NON_BLOCKING = 11,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_SCALE")]
      SET_SCALE = 12,
            
      /// <summary>
      /// 13 is skipped after SET_SCALE. From 14 through 108, all 95 numbers have a member, the
      /// longest unbroken run before the one that starts at 110.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SET_SLOT")]
      SET_SLOT = 14,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_ACTOR_DATA")]
      SET_ACTOR_DATA = 15,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UI_UPDATE")]
      UI_UPDATE = 16,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_INTERACTABLE")]
      SET_INTERACTABLE = 17,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SOUND_STOP")]
      SOUND_STOP = 18,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_SORT_ORDER")]
      SET_SORT_ORDER = 19,
            
      [global::ProtoBuf.ProtoEnum(Name=@"VFX_STOP")]
      VFX_STOP = 20,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_SIM_ACTIVE")]
      SET_SIM_ACTIVE = 21,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_SIM_OUTFIT")]
      SET_SIM_OUTFIT = 22,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_TINT")]
      SET_TINT = 23,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_OPACITY")]
      SET_OPACITY = 24,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_GEOMETRY_STATE")]
      SET_GEOMETRY_STATE = 25,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_VISIBILITY")]
      SET_VISIBILITY = 26,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_MATERIAL_STATE")]
      SET_MATERIAL_STATE = 27,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ARB_INITIAL_UPDATE")]
      ARB_INITIAL_UPDATE = 28,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_AUDIO_EFFECTS")]
      SET_AUDIO_EFFECTS = 29,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_VOICE_PITCH")]
      SET_VOICE_PITCH = 30,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_SKIN_TONE")]
      SET_SKIN_TONE = 31,
            
      [global::ProtoBuf.ProtoEnum(Name=@"OBJECT_REPLACE")]
      OBJECT_REPLACE = 32,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_SIM_GAMEPLAY_FILTER_FX")]
      SET_SIM_GAMEPLAY_FILTER_FX = 33,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ARB")]
      ARB = 34,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FOLLOW_ROUTE")]
      FOLLOW_ROUTE = 35,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SOUND_START")]
      SOUND_START = 36,
            
      [global::ProtoBuf.ProtoEnum(Name=@"VFX_START")]
      VFX_START = 37,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ENABLE_PENDING_HEADLINE")]
      ENABLE_PENDING_HEADLINE = 38,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DISABLE_PENDING_HEADLINE")]
      DISABLE_PENDING_HEADLINE = 39,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SOCIAL_GROUP_UPDATE")]
      SOCIAL_GROUP_UPDATE = 40,
            
      [global::ProtoBuf.ProtoEnum(Name=@"OBJECT_CREATE")]
      OBJECT_CREATE = 41,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SOCIAL_GROUP_CREATE")]
      SOCIAL_GROUP_CREATE = 42,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_INFO_CREATE")]
      SIM_INFO_CREATE = 43,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SOCIAL_GROUP_DELETE")]
      SOCIAL_GROUP_DELETE = 44,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_INFO_DELETE")]
      SIM_INFO_DELETE = 45,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LOOT_PLUMBBOB")]
      LOOT_PLUMBBOB = 46,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LOOT_PIP")]
      LOOT_PIP = 47,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_VOICE_ACTOR")]
      SET_VOICE_ACTOR = 48,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_PHYSIQUE")]
      SET_PHYSIQUE = 49,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_CREATE")]
      CLIENT_CREATE = 50,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_DELETE")]
      CLIENT_DELETE = 51,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_THUMBNAIL")]
      SET_THUMBNAIL = 52,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ADD_BALLOON")]
      ADD_BALLOON = 53,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RESLOT_PLUMBBOB")]
      RESLOT_PLUMBBOB = 54,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_FACIAL_ATTRIBUTES")]
      SET_FACIAL_ATTRIBUTES = 55,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_ACTIVE_RESOURCES")]
      SET_ACTIVE_RESOURCES = 56,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_UI_OBJECT_METADATA")]
      SET_UI_OBJECT_METADATA = 57,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_PARENT_TYPE")]
      SET_PARENT_TYPE = 58,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_COMMODITY_UPDATE")]
      SIM_COMMODITY_UPDATE = 59,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SITUATION_START")]
      SITUATION_START = 60,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SITUATION_END")]
      SITUATION_END = 61,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SITUATION_SIM_JOB_CHANGED")]
      SITUATION_SIM_JOB_CHANGED = 62,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SITUATION_SCORE_UPDATED")]
      SITUATION_SCORE_UPDATED = 63,
            
      [global::ProtoBuf.ProtoEnum(Name=@"VIDEO_SET_PLAYLIST")]
      VIDEO_SET_PLAYLIST = 64,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_LIGHT_DIMMER")]
      SET_LIGHT_DIMMER = 65,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_CENSOR_STATE")]
      SET_CENSOR_STATE = 66,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FADE_OPACITY")]
      FADE_OPACITY = 67,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PARTY_CREATE")]
      PARTY_CREATE = 68,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PARTY_UPDATE")]
      PARTY_UPDATE = 69,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PARTY_DELETE")]
      PARTY_DELETE = 70,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_MONEY")]
      SET_MONEY = 71,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_PAINTING")]
      SET_PAINTING = 72,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HOUSEHOLD_CREATE")]
      HOUSEHOLD_CREATE = 73,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HOUSEHOLD_DELETE")]
      HOUSEHOLD_DELETE = 74,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_OBJECT_DEF_STATE_INDEX")]
      SET_OBJECT_DEF_STATE_INDEX = 75,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_VALUE")]
      SET_VALUE = 76,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_SIM_AGE")]
      SET_SIM_AGE = 77,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_SIM_AGE_PROGRESS")]
      SET_SIM_AGE_PROGRESS = 78,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_SIM_GENDER")]
      SET_SIM_GENDER = 79,
            
      [global::ProtoBuf.ProtoEnum(Name=@"OBJECT_RESET")]
      OBJECT_RESET = 80,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PARTY_KICKOUT")]
      PARTY_KICKOUT = 81,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PARTY_TURN_UPDATE")]
      PARTY_TURN_UPDATE = 82,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_SIM_CURRENT_SKILL_ID")]
      SET_SIM_CURRENT_SKILL_ID = 83,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CHANGE_SIM_OUTFIT")]
      CHANGE_SIM_OUTFIT = 84,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_SIM_DEATH_TYPE")]
      SET_SIM_DEATH_TYPE = 85,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_GAME_TIME")]
      SET_GAME_TIME = 86,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_CAREER")]
      SET_CAREER = 87,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_TRAITS")]
      SET_TRAITS = 88,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_SIM_SLEEP")]
      SET_SIM_SLEEP = 89,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_ACCOUNT_ID")]
      SET_ACCOUNT_ID = 90,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_IS_NPC")]
      SET_IS_NPC = 91,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SITUATION_GOALS_UPDATE")]
      SITUATION_GOALS_UPDATE = 92,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SITUATION_LEVEL_UPDATE")]
      SITUATION_LEVEL_UPDATE = 93,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SITUATION_SIM_JOINED")]
      SITUATION_SIM_JOINED = 94,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SITUATION_SIM_LEFT")]
      SITUATION_SIM_LEFT = 95,
            
      [global::ProtoBuf.ProtoEnum(Name=@"INTERACTION_PROGRESS_UPDATE")]
      INTERACTION_PROGRESS_UPDATE = 96,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_SIM_GENETIC_DATA")]
      SET_SIM_GENETIC_DATA = 97,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_PRIMARY_ASPIRATION")]
      SET_PRIMARY_ASPIRATION = 98,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_CURRENT_WHIMS")]
      SET_CURRENT_WHIMS = 99,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_WHIM_COMPLETE")]
      SET_WHIM_COMPLETE = 100,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_WHIM_BUCKS")]
      SET_WHIM_BUCKS = 101,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_PREGNANCY_PROGRESS")]
      SET_PREGNANCY_PROGRESS = 102,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TRAVEL_BRING_TO_ZONE")]
      TRAVEL_BRING_TO_ZONE = 103,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TRAVEL_SWITCH_TO_ZONE")]
      TRAVEL_SWITCH_TO_ZONE = 104,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_FOOTPRINT_STATUS")]
      UPDATE_FOOTPRINT_STATUS = 105,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COLLECTION_HOUSEHOLD_UPDATE")]
      COLLECTION_HOUSEHOLD_UPDATE = 106,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_FIRST_NAME")]
      SET_FIRST_NAME = 107,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_LAST_NAME")]
      SET_LAST_NAME = 108,
            
      /// <summary>
      /// 109 has no member. A switch over this enum therefore has no case for 109, and
      /// Enum.GetName(typeof(Type), 109) returns null.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SET_RELATED_OBJECTS")]
      SET_RELATED_OBJECTS = 110,
            
      /// <summary>
      /// From 110 through 235, all 126 numbers have a member, so lookups by number in this span
      /// always find a name.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"PRELOAD_SIM_OUTFIT")]
      PRELOAD_SIM_OUTFIT = 111,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_SKILL_PROGRESS")]
      SIM_SKILL_PROGRESS = 112,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_UPDATE")]
      SIM_UPDATE = 113,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_INTERACTION_QUEUE_VIEW_ADD")]
      SIM_INTERACTION_QUEUE_VIEW_ADD = 114,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_INTERACTIONS_ADD")]
      SIM_INTERACTIONS_ADD = 115,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_INTERACTIONS_UPDATE")]
      SIM_INTERACTIONS_UPDATE = 116,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_INTERACTIONS_REMOVE")]
      SIM_INTERACTIONS_REMOVE = 117,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_INTERACTIONS_REMOVE_ALL")]
      SIM_INTERACTIONS_REMOVE_ALL = 118,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_SERVER_RESPONSE_FAILED")]
      SIM_SERVER_RESPONSE_FAILED = 119,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SELECTABLE_SIMS_UPDATE")]
      SELECTABLE_SIMS_UPDATE = 120,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_RELATIONSHIP_UPDATE")]
      SIM_RELATIONSHIP_UPDATE = 121,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_REL_HANDSHAKE_UPDATE")]
      SIM_REL_HANDSHAKE_UPDATE = 122,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_SIMOLEANS_UPDATE")]
      SIM_SIMOLEANS_UPDATE = 123,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_INTERACTION_MOVE")]
      SIM_INTERACTION_MOVE = 124,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_INTERACTION_REPLACE")]
      SIM_INTERACTION_REPLACE = 125,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_INTERACTION_QUICK_TIME_MIXER_UPDATE")]
      SIM_INTERACTION_QUICK_TIME_MIXER_UPDATE = 126,
            
      /// <summary>
      /// 127 is the largest code that fits in one varint byte (7F), so together with the tag byte
      /// 08 field 1 takes two bytes for any code up to here.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_INTERACTION_START")]
      SIM_INTERACTION_START = 127,
            
      /// <summary>
      /// From 128 on, each code needs a two-byte varint: 128 is written as 80 01, so an Operation
      /// with this type spends three bytes on field 1, tag included.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_INTERACTION_END")]
      SIM_INTERACTION_END = 128,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_INTERACTION_LIABILITY_UPDATE")]
      SIM_INTERACTION_LIABILITY_UPDATE = 129,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_CRAFTING_LIABILITY_UPDATE")]
      SIM_CRAFTING_LIABILITY_UPDATE = 130,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PIE_MENU_CATEGORIES_STATIC_DATA_LIST")]
      PIE_MENU_CATEGORIES_STATIC_DATA_LIST = 131,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_SKILL_UPDATE")]
      SIM_SKILL_UPDATE = 132,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_BUFF_UPDATE")]
      SIM_BUFF_UPDATE = 133,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UI_DIALOG_SHOW")]
      UI_DIALOG_SHOW = 134,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_INTERACTION_TURN_START")]
      SIM_INTERACTION_TURN_START = 135,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_MOOD_UPDATE")]
      SIM_MOOD_UPDATE = 136,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_ASPIRATION_TRACKER_UPDATE")]
      SIM_ASPIRATION_TRACKER_UPDATE = 137,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_GOALS_STATUS_UPDATE")]
      SIM_GOALS_STATUS_UPDATE = 138,
            
      [global::ProtoBuf.ProtoEnum(Name=@"INVENTORY_UPDATE")]
      INVENTORY_UPDATE = 139,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_INVENTORY_ITEM_UPDATE")]
      SIM_INVENTORY_ITEM_UPDATE = 140,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SHOW_OBJECT_INVENTORY")]
      SHOW_OBJECT_INVENTORY = 141,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PHONE_MENU_CREATE")]
      PHONE_MENU_CREATE = 142,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UI_PHONE_RING")]
      UI_PHONE_RING = 143,
            
      [global::ProtoBuf.ProtoEnum(Name=@"OBJECT_AUDIO_PLAYLIST_SKIP_TO_NEXT")]
      OBJECT_AUDIO_PLAYLIST_SKIP_TO_NEXT = 144,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ACCT_ACHIEVEMENT_TRACKER_UPDATE")]
      ACCT_ACHIEVEMENT_TRACKER_UPDATE = 145,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ACCT_GOALS_STATUS_UPDATE")]
      ACCT_GOALS_STATUS_UPDATE = 146,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_GENDER_PREFERENCE_UPDATE")]
      SIM_GENDER_PREFERENCE_UPDATE = 147,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUTORIAL_TRIGGER")]
      TUTORIAL_TRIGGER = 148,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUTORIAL_VIEWED_LIST")]
      TUTORIAL_VIEWED_LIST = 149,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_MEMORY_TRIGGER_UPDATE")]
      SIM_MEMORY_TRIGGER_UPDATE = 150,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SELECT_CAREER_UI")]
      SELECT_CAREER_UI = 151,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CAREER_SITUATION_ENABLE")]
      CAREER_SITUATION_ENABLE = 152,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_COLLECTIBLE_ITEM_UPDATE")]
      SIM_COLLECTIBLE_ITEM_UPDATE = 153,
            
      [global::ProtoBuf.ProtoEnum(Name=@"OBJECT_IS_INTERACTABLE")]
      OBJECT_IS_INTERACTABLE = 154,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PIE_MENU_CREATE")]
      PIE_MENU_CREATE = 155,
            
      [global::ProtoBuf.ProtoEnum(Name=@"INVENTORY_COUNT_UPDATE")]
      INVENTORY_COUNT_UPDATE = 156,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TRAVEL_MENU_INFO")]
      TRAVEL_MENU_INFO = 157,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TRAVEL_MENU_SHOW")]
      TRAVEL_MENU_SHOW = 158,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_COMMODITY_PROGRESS_UPDATE")]
      SIM_COMMODITY_PROGRESS_UPDATE = 159,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SOCIAL_CONTEXT_UPDATE")]
      SOCIAL_CONTEXT_UPDATE = 160,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_AT_WORK_INFO")]
      SET_AT_WORK_INFO = 161,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_SATISFACTION_REWARDS")]
      SIM_SATISFACTION_REWARDS = 162,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_FULL_NAME_KEY")]
      SET_FULL_NAME_KEY = 163,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_TRANSFER_REQUEST")]
      SIM_TRANSFER_REQUEST = 164,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_WALLS_UP_OR_DOWN")]
      SET_WALLS_UP_OR_DOWN = 165,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UI_NOTIFICATION_SHOW")]
      UI_NOTIFICATION_SHOW = 166,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_CAN_LIVE_DRAG")]
      SET_CAN_LIVE_DRAG = 167,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LIVE_DRAG_START")]
      LIVE_DRAG_START = 168,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LIVE_DRAG_END")]
      LIVE_DRAG_END = 169,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LIVE_DRAG_CANCEL")]
      LIVE_DRAG_CANCEL = 170,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_SINGED")]
      SET_SINGED = 171,
            
      [global::ProtoBuf.ProtoEnum(Name=@"INVENTORY_ITEM_UPDATE")]
      INVENTORY_ITEM_UPDATE = 172,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_PHONE_SILENCE")]
      SET_PHONE_SILENCE = 173,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LIFE_EVENT_SEND")]
      LIFE_EVENT_SEND = 174,
            
      [global::ProtoBuf.ProtoEnum(Name=@"OPEN_INVENTORY")]
      OPEN_INVENTORY = 175,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_BABY_SKIN_TONE")]
      SET_BABY_SKIN_TONE = 176,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MSG_SIM_PERSONALITY_ASSIGNMENT")]
      MSG_SIM_PERSONALITY_ASSIGNMENT = 177,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_AWAY_ACTION")]
      SET_AWAY_ACTION = 178,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_LIGHT_COLOR")]
      SET_LIGHT_COLOR = 179,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UI_LIGHT_COLOR_SHOW")]
      UI_LIGHT_COLOR_SHOW = 180,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_VOICE_EFFECT")]
      SET_VOICE_EFFECT = 181,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_RELATIONSHIP_DELETE")]
      SIM_RELATIONSHIP_DELETE = 182,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_OBJECT_DEFINITION_ID")]
      SET_OBJECT_DEFINITION_ID = 183,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_RELATIVE_LOT_LOCATION")]
      SIM_RELATIVE_LOT_LOCATION = 184,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TUTORIAL_TIP_SATISFY")]
      TUTORIAL_TIP_SATISFY = 185,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FOCUS_CAMERA")]
      FOCUS_CAMERA = 186,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_SIM_AGE_PROGRESS_TOOLTIP_DATA")]
      SET_SIM_AGE_PROGRESS_TOOLTIP_DATA = 187,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TRAVEL_VIEW_HOUSEHOLDS_INFO")]
      TRAVEL_VIEW_HOUSEHOLDS_INFO = 188,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_IS_GHOST")]
      SET_IS_GHOST = 189,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TRAVEL_GROUP_CREATE")]
      TRAVEL_GROUP_CREATE = 190,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TRAVEL_GROUP_DELETE")]
      TRAVEL_GROUP_DELETE = 191,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_GRUBBY")]
      SET_GRUBBY = 192,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_OWNER_ID")]
      SET_OWNER_ID = 193,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_BUILDBUY_USE_FLAGS")]
      SET_BUILDBUY_USE_FLAGS = 194,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_BUFF_CLEAR_ALL")]
      SIM_BUFF_CLEAR_ALL = 195,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MOVE_HOUSEHOLD_INTO_LOT_FROM_GALLERY")]
      MOVE_HOUSEHOLD_INTO_LOT_FROM_GALLERY = 196,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TRAVEL_GROUP_LIST")]
      TRAVEL_GROUP_LIST = 197,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_SIM_HEADLINE")]
      SET_SIM_HEADLINE = 198,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SHOW_FAMILY_TREE")]
      SHOW_FAMILY_TREE = 199,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUILD_BUY_LOCK_UNLOCK")]
      BUILD_BUY_LOCK_UNLOCK = 200,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_MULTICOLOR")]
      SET_MULTICOLOR = 201,
            
      [global::ProtoBuf.ProtoEnum(Name=@"VFX_SET_STATE")]
      VFX_SET_STATE = 202,
            
      [global::ProtoBuf.ProtoEnum(Name=@"START_ENSEMBLE")]
      START_ENSEMBLE = 203,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_ENSEMBLE")]
      UPDATE_ENSEMBLE = 204,
            
      [global::ProtoBuf.ProtoEnum(Name=@"END_ENSEMBLE")]
      END_ENSEMBLE = 205,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_DISPLAY_NUMBER")]
      SET_DISPLAY_NUMBER = 206,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_VFX_MASK")]
      SET_VFX_MASK = 207,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_OVERRIDE_DIALOG_PITCH")]
      SET_OVERRIDE_DIALOG_PITCH = 208,
            
      [global::ProtoBuf.ProtoEnum(Name=@"INIT_CAMERA_SHAKE")]
      INIT_CAMERA_SHAKE = 209,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_CALL_TO_ACTION")]
      SET_CALL_TO_ACTION = 210,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PLUMBBOB_OVERRIDE_KEY")]
      PLUMBBOB_OVERRIDE_KEY = 211,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_COMMODITY_LIST_UPDATE")]
      SIM_COMMODITY_LIST_UPDATE = 212,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_SKILL_DELETE")]
      SIM_SKILL_DELETE = 213,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MSG_INCREMENT_COMMUNITY_COLLECTABLE_COUNT")]
      MSG_INCREMENT_COMMUNITY_COLLECTABLE_COUNT = 214,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COMPOSITE_THUMBNAIL")]
      COMPOSITE_THUMBNAIL = 215,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_LINKED_SIMS")]
      SET_LINKED_SIMS = 216,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_VISIBILITY_FLAGS")]
      SET_VISIBILITY_FLAGS = 217,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FOCUS_CAMERA_ON_LOT")]
      FOCUS_CAMERA_ON_LOT = 218,
            
      [global::ProtoBuf.ProtoEnum(Name=@"OVERRIDE_WALLS_UP")]
      OVERRIDE_WALLS_UP = 219,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TIMED_ASPIRATIONS_UPDATE")]
      TIMED_ASPIRATIONS_UPDATE = 220,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DISPLAY_HEADLINE")]
      DISPLAY_HEADLINE = 221,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COMPOSITE_IMAGES")]
      COMPOSITE_IMAGES = 222,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_ACTOR_TYPE")]
      SET_ACTOR_TYPE = 223,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SPLIT_HOUSEHOLD_DIALOG")]
      SPLIT_HOUSEHOLD_DIALOG = 224,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_LOAN")]
      SET_LOAN = 225,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SEND_UI_MESSAGE")]
      SEND_UI_MESSAGE = 226,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_DYED")]
      SET_DYED = 227,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SHOW_BILLS_DIALOG")]
      SHOW_BILLS_DIALOG = 228,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_ACTOR_STATE_MACHINE_PARAMS")]
      SET_ACTOR_STATE_MACHINE_PARAMS = 229,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_FIND_CAREER_INTERACTION_AVAILABILITY")]
      UPDATE_FIND_CAREER_INTERACTION_AVAILABILITY = 230,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_EXCLUDE_VFX_MASK")]
      SET_EXCLUDE_VFX_MASK = 231,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_TRAIT_AT_RISK_STATE")]
      SET_TRAIT_AT_RISK_STATE = 232,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TOGGLE_SIM_INFO_PANEL")]
      TOGGLE_SIM_INFO_PANEL = 233,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REQUEST_OBJECT_THUMBNAIL")]
      REQUEST_OBJECT_THUMBNAIL = 234,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_PACKED_PRONOUNS")]
      SET_PACKED_PRONOUNS = 235,
            
      /// <summary>
      /// Fourteen values, 236 through 249, have no member; the list jumps from 235 to 250. From
      /// here through 284, all 35 numbers are assigned.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SET_OCCULT_TYPES")]
      SET_OCCULT_TYPES = 250,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_CURRENT_OCCULT_TYPES")]
      SET_CURRENT_OCCULT_TYPES = 251,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NOTEBOOK_VIEW")]
      NOTEBOOK_VIEW = 252,
            
      [global::ProtoBuf.ProtoEnum(Name=@"END_OF_WORKDAY")]
      END_OF_WORKDAY = 253,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_MANNEQUIN_DATA")]
      SET_MANNEQUIN_DATA = 254,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RETAIL_SUMMARY_DIALOG")]
      RETAIL_SUMMARY_DIALOG = 255,
            
      [global::ProtoBuf.ProtoEnum(Name=@"INTERROGATION_PROGRESS_UPDATE")]
      INTERROGATION_PROGRESS_UPDATE = 256,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BREAK_THROUGH_MESSAGE")]
      BREAK_THROUGH_MESSAGE = 257,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_MANNEQUIN_POSE")]
      SET_MANNEQUIN_POSE = 258,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_FADEABLE_PART_OPACITY")]
      SET_FADEABLE_PART_OPACITY = 259,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FADE_FADEABLE_PART_OPACITY")]
      FADE_FADEABLE_PART_OPACITY = 260,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CUSTOMIZABLE_OBJECT_DATA_LIST")]
      CUSTOMIZABLE_OBJECT_DATA_LIST = 261,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TAKE_PHOTO")]
      TAKE_PHOTO = 262,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MAKE_MEMORY_FROM_PHOTO")]
      MAKE_MEMORY_FROM_PHOTO = 263,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SITUATION_TIME_UPDATE")]
      SITUATION_TIME_UPDATE = 264,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_STANDIN_MODEL")]
      SET_STANDIN_MODEL = 265,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SITUATION_CALLBACK_RESPONSE")]
      SITUATION_CALLBACK_RESPONSE = 266,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_BUCK_FUNDS")]
      SET_BUCK_FUNDS = 267,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_RETAIL_FUNDS")]
      SET_RETAIL_FUNDS = 268,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_RETAIL_DAILY_ITEMS_SOLD")]
      SET_RETAIL_DAILY_ITEMS_SOLD = 269,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_RETAIL_DAILY_OUTGOING_COSTS")]
      SET_RETAIL_DAILY_OUTGOING_COSTS = 270,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_RETAIL_DAILY_NET_PROFIT")]
      SET_RETAIL_DAILY_NET_PROFIT = 271,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_RETAIL_STORE_OPEN")]
      SET_RETAIL_STORE_OPEN = 272,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RETAIL_BALANCE_TRANSFER_DIALOG")]
      RETAIL_BALANCE_TRANSFER_DIALOG = 273,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PURCHASE_INTENT_UPDATE")]
      PURCHASE_INTENT_UPDATE = 274,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_AURA")]
      SET_AURA = 275,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_LIGHT_MATERIAl_STATES")]
      SET_LIGHT_MATERIAl_STATES = 276,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HOVERTIP_CREATED")]
      HOVERTIP_CREATED = 277,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_PROCEDURAL_ANIMATION_DATA")]
      SET_PROCEDURAL_ANIMATION_DATA = 278,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PROCEDURAL_CONTROL_ROTATE")]
      PROCEDURAL_CONTROL_ROTATE = 279,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_SKIN_TONE_VAL_SHIFT")]
      SET_SKIN_TONE_VAL_SHIFT = 280,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_SIM_ATTACHMENT")]
      SET_SIM_ATTACHMENT = 281,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DEVELOPMENTAL_MILESTONE_UPDATE")]
      DEVELOPMENTAL_MILESTONE_UPDATE = 282,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ALL_DEVELOPMENTAL_MILESTONES_UPDATE")]
      ALL_DEVELOPMENTAL_MILESTONES_UPDATE = 283,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_MESSY")]
      SET_MESSY = 284,
            
      /// <summary>
      /// 285 to 289, five values, are unassigned after SET_MESSY at 284, and 290 stands alone
      /// before the next gap.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SET_HAUNTED_LIGHT")]
      SET_HAUNTED_LIGHT = 290,
            
      /// <summary>
      /// Codes resume at 300 after a nine-value gap (291 to 299). 300 encodes as the varint AC 02,
      /// because 300 = 2·128 + 44 and 44 with the continuation bit set is AC.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"START_CLUB_GATHERING")]
      START_CLUB_GATHERING = 300,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_CLUB_GATHERING")]
      UPDATE_CLUB_GATHERING = 301,
            
      [global::ProtoBuf.ProtoEnum(Name=@"END_CLUB_GATHERING")]
      END_CLUB_GATHERING = 302,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SEND_CLUB_INFO")]
      SEND_CLUB_INFO = 303,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SEND_CLUB_BUILDING_INFO")]
      SEND_CLUB_BUILDING_INFO = 304,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SEND_CLUB_MEMBERSHIP_CRITERIA_VALIDATION")]
      SEND_CLUB_MEMBERSHIP_CRITERIA_VALIDATION = 305,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SEND_CLUB_VALIDATION")]
      SEND_CLUB_VALIDATION = 306,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ASK_ABOUT_CLUBS_DIALOG")]
      ASK_ABOUT_CLUBS_DIALOG = 307,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SEND_CLUB_INTERACTION_RULE_STATUS")]
      SEND_CLUB_INTERACTION_RULE_STATUS = 308,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SHOW_CLUB_INFO_UI")]
      SHOW_CLUB_INFO_UI = 309,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SOCIAL_GROUP_TARGET_UPDATE")]
      SOCIAL_GROUP_TARGET_UPDATE = 310,
            
      /// <summary>
      /// 311 to 319, nine values, have no member; 320 to 322 form a run of three.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"DYNAMIC_SIGN_VIEW")]
      DYNAMIC_SIGN_VIEW = 320,
            
      [global::ProtoBuf.ProtoEnum(Name=@"OBJECT_RELATIONSHIP_UPDATE")]
      OBJECT_RELATIONSHIP_UPDATE = 321,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DISPLAY_CAREER_TOOLTIP")]
      DISPLAY_CAREER_TOOLTIP = 322,
            
      /// <summary>
      /// The 27 values from 323 to 349 are unassigned, and 350 has no neighbours on either side.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_FLIPBOOK")]
      UPDATE_FLIPBOOK = 350,
            
      /// <summary>
      /// The 49 values from 351 to 399 have no member. From 400 through 416, all 17 numbers are
      /// assigned.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SET_SPECIES")]
      SET_SPECIES = 400,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_CUSTOM_TEXTURE")]
      SET_CUSTOM_TEXTURE = 401,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_PELT_LAYERS")]
      SET_PELT_LAYERS = 402,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_FOCUS_SCORE")]
      SET_FOCUS_SCORE = 403,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_SCRATCHED_OVERLAY")]
      SET_SCRATCHED_OVERLAY = 404,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_BREED_NAME")]
      SET_BREED_NAME = 405,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_BREED_NAME_KEY")]
      SET_BREED_NAME_KEY = 406,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_PLAYER_PROTECTED_STATUS")]
      SET_PLAYER_PROTECTED_STATUS = 407,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_PLAYED_STATUS")]
      SET_PLAYED_STATUS = 408,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_HOUSEHOLD_NAME")]
      SET_HOUSEHOLD_NAME = 409,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_HOUSEHOLD_DESCRIPTION")]
      SET_HOUSEHOLD_DESCRIPTION = 410,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_HOUSEHOLD_HOME_ZONE_ID")]
      SET_HOUSEHOLD_HOME_ZONE_ID = 411,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_HOUSEHOLD_HIDDEN")]
      SET_HOUSEHOLD_HIDDEN = 412,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SITUATION_METER_UPDATE")]
      SITUATION_METER_UPDATE = 413,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SITUATION_ICON_UPDATE")]
      SITUATION_ICON_UPDATE = 414,
            
      [global::ProtoBuf.ProtoEnum(Name=@"VET_CLINIC_DATA_UPDATE")]
      VET_CLINIC_DATA_UPDATE = 415,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_HOUSEHOLD_SIMS")]
      SET_HOUSEHOLD_SIMS = 416,
            
      /// <summary>
      /// The 83 values from 417 to 499 have no member. 500 encodes as F4 03, because 500 = 3·128 +
      /// 116 and 116 + 128 = 244 = F4.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"RESTAURANT_SHOW_MENU")]
      RESTAURANT_SHOW_MENU = 500,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUSINESS_CUSTOMER_ADD")]
      BUSINESS_CUSTOMER_ADD = 501,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUSINESS_CUSTOMER_REMOVE")]
      BUSINESS_CUSTOMER_REMOVE = 502,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUSINESS_CUSTOMER_REVIEW_EVENT")]
      BUSINESS_CUSTOMER_REVIEW_EVENT = 503,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUSINESS_SUMMARY_DIALOG")]
      BUSINESS_SUMMARY_DIALOG = 504,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_BUSINESS_DATA")]
      SET_BUSINESS_DATA = 505,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUSINESS_OPEN_UPDATE")]
      BUSINESS_OPEN_UPDATE = 506,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUSINESS_FUNDS_UPDATE")]
      BUSINESS_FUNDS_UPDATE = 507,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUSINESS_PROFIT_UPDATE")]
      BUSINESS_PROFIT_UPDATE = 508,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RESTAURANT_DATA_UPDATE")]
      RESTAURANT_DATA_UPDATE = 509,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REVIEW_DATA_UPDATE")]
      REVIEW_DATA_UPDATE = 510,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUSINESS_DAILY_ITEMS_SOLD_UPDATE")]
      BUSINESS_DAILY_ITEMS_SOLD_UPDATE = 511,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUSINESS_DAILY_OUTGOING_COSTS_UPDATE")]
      BUSINESS_DAILY_OUTGOING_COSTS_UPDATE = 512,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUSINESS_DAILY_CUSTOMERS_SERVED_UPDATE")]
      BUSINESS_DAILY_CUSTOMERS_SERVED_UPDATE = 513,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUSINESS_MARKUP_DATA_UPDATE")]
      BUSINESS_MARKUP_DATA_UPDATE = 514,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUSINESS_ADVERTISEMENT_DATA_UPDATE")]
      BUSINESS_ADVERTISEMENT_DATA_UPDATE = 515,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUSINESS_EMPLOYEE_MIN_REQUIREMENT_UPDATE")]
      BUSINESS_EMPLOYEE_MIN_REQUIREMENT_UPDATE = 516,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RANKED_STATISTIC_PROGRESS")]
      RANKED_STATISTIC_PROGRESS = 517,
            
      /// <summary>
      /// 518 alone is unassigned inside the 500 to 523 block, so the run 500 to 517 is followed by
      /// 519 to 523.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"HOUSEHOLD_UPDATE")]
      HOUSEHOLD_UPDATE = 519,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LIFE_SKILL_UPDATE")]
      LIFE_SKILL_UPDATE = 520,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LIFE_SKILL_DELETE")]
      LIFE_SKILL_DELETE = 521,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIM_ALERT_UPDATE")]
      SIM_ALERT_UPDATE = 522,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HEARTBEAT")]
      HEARTBEAT = 523,
            
      /// <summary>
      /// The 76 values from 524 to 599 have no member; 600 and 601 form a pair.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"AWARENESS_CONFIGURE_AWARENESS")]
      AWARENESS_CONFIGURE_AWARENESS = 600,
            
      [global::ProtoBuf.ProtoEnum(Name=@"AWARENESS_CONFIGURE_NOTICEABLE")]
      AWARENESS_CONFIGURE_NOTICEABLE = 601,
            
      /// <summary>
      /// The 98 values from 602 to 699 are unassigned. From 700 through 715, all 16 numbers have a
      /// member.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SEASON_WEATHER_INTERPOLATIONS")]
      SEASON_WEATHER_INTERPOLATIONS = 700,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MSG_CALENDAR")]
      MSG_CALENDAR = 701,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MSG_CALENDAR_UPDATE")]
      MSG_CALENDAR_UPDATE = 702,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SEASON_UPDATE")]
      SEASON_UPDATE = 703,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HOLIDAY_INFO")]
      HOLIDAY_INFO = 704,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UI_WEATHER_UPDATE")]
      UI_WEATHER_UPDATE = 705,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UI_WEATHER_FORECAST_UPDATE")]
      UI_WEATHER_FORECAST_UPDATE = 706,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CALENDAR_ALERT")]
      CALENDAR_ALERT = 707,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_LOT_DECORATIONS")]
      SET_LOT_DECORATIONS = 708,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ACTIVE_HOLIDAY_INFO")]
      ACTIVE_HOLIDAY_INFO = 709,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RANKED_STATISTIC_RANK_CHANGED")]
      RANKED_STATISTIC_RANK_CHANGED = 710,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_ALLOW_FAME")]
      SET_ALLOW_FAME = 711,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_ALLOW_REPUTATION")]
      SET_ALLOW_REPUTATION = 712,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_PREP_TASKS")]
      UPDATE_PREP_TASKS = 713,
            
      [global::ProtoBuf.ProtoEnum(Name=@"AUDITION_UPDATE")]
      AUDITION_UPDATE = 714,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PREFERENCES_UPDATE")]
      PREFERENCES_UPDATE = 715,
            
      /// <summary>
      /// The 84 values from 716 to 799 have no member, and 800 stands alone.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SET_TAN_LEVEL")]
      SET_TAN_LEVEL = 800,
            
      /// <summary>
      /// The 99 values from 801 to 899 are unassigned, and 900 stands alone.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"BOOK_VIEW")]
      BOOK_VIEW = 900,
            
      /// <summary>
      /// The 49 values from 901 to 949 have no member.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"UNIVERSITY_ENROLLMENT_WIZARD")]
      UNIVERSITY_ENROLLMENT_WIZARD = 950,
            
      /// <summary>
      /// 951 to 954, four values, are unassigned; 955 and 956 follow as a pair.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ORGANIZATION_UPDATE")]
      ORGANIZATION_UPDATE = 955,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ORGANIZATION_EVENT_UPDATE")]
      ORGANIZATION_EVENT_UPDATE = 956,
            
      /// <summary>
      /// The 18 values from 957 to 974 have no member; 975 and 976 form a pair.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"OWNED_UNIVERSITY_HOUSING_LOAD")]
      OWNED_UNIVERSITY_HOUSING_LOAD = 975,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TRAVEL_LIVE_TO_NHD_TO_LIVE")]
      TRAVEL_LIVE_TO_NHD_TO_LIVE = 976,
            
      /// <summary>
      /// The 23 values from 977 to 999 are unassigned. 1000 encodes as E8 07, because 1000 = 7·128
      /// + 104 and 104 + 128 = 232 = E8.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"COMMUNITY_POLICY_BOARD")]
      COMMUNITY_POLICY_BOARD = 1000,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COMMUNITY_POLICY_ADD_POLICY")]
      COMMUNITY_POLICY_ADD_POLICY = 1001,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CIVIC_POLICY_PANEL_UPDATE")]
      CIVIC_POLICY_PANEL_UPDATE = 1002,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_PINWHEEL_SPIN_SPEED")]
      SET_PINWHEEL_SPIN_SPEED = 1003,
            
      /// <summary>
      /// The 96 values from 1004 to 1099 have no member.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"TOGGLE_CUSTOM_CAMERA")]
      TOGGLE_CUSTOM_CAMERA = 1100,
            
      /// <summary>
      /// 1101 to 1109, nine values, are unassigned.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_GIG_BUDGET")]
      UPDATE_GIG_BUDGET = 1110,
            
      /// <summary>
      /// The 39 values from 1111 to 1149 have no member.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"REQUEST_LIVE_EVENTS")]
      REQUEST_LIVE_EVENTS = 1150,
            
      /// <summary>
      /// 1151 to 1159, nine values, are unassigned.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"OPEN_TUTORIAL")]
      OPEN_TUTORIAL = 1160,
            
      /// <summary>
      /// The 39 values from 1161 to 1199 have no member. From 1200 through 1223, all 24 numbers are
      /// assigned.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SET_VOICE_SUFFIX_OVERRIDES")]
      SET_VOICE_SUFFIX_OVERRIDES = 1200,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_FIRST_NAME_KEY")]
      SET_FIRST_NAME_KEY = 1201,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_LAST_NAME_KEY")]
      SET_LAST_NAME_KEY = 1202,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CANCEL_FOCUS_CAMERA")]
      CANCEL_FOCUS_CAMERA = 1203,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_NOTEBOOK_ENTRY_DISCOVERED")]
      NOTIFY_NOTEBOOK_ENTRY_DISCOVERED = 1204,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SCENARIO_GOALS_UPDATE")]
      SCENARIO_GOALS_UPDATE = 1205,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SCENARIO_END")]
      SCENARIO_END = 1206,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MOON_PHASE_UPDATE")]
      MOON_PHASE_UPDATE = 1207,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UI_LUNAR_EFFECT_TOOLTIP_UPDATE")]
      UI_LUNAR_EFFECT_TOOLTIP_UPDATE = 1208,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MOON_FORECAST_UPDATE")]
      MOON_FORECAST_UPDATE = 1209,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CLAN_MEMBERSHIP_UPDATE")]
      CLAN_MEMBERSHIP_UPDATE = 1210,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CLAN_UPDATE")]
      CLAN_UPDATE = 1211,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SCENARIO_OUTCOME_DATA")]
      SCENARIO_OUTCOME_DATA = 1212,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SHOW_SOCIAL_MEDIA_DIALOG")]
      SHOW_SOCIAL_MEDIA_DIALOG = 1213,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SEND_PHONE_NOTIFICATION")]
      SEND_PHONE_NOTIFICATION = 1214,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TOGGLE_PHONE_BADGE")]
      TOGGLE_PHONE_BADGE = 1215,
            
      [global::ProtoBuf.ProtoEnum(Name=@"OPEN_INVENTORY_WITH_FILTERS")]
      OPEN_INVENTORY_WITH_FILTERS = 1216,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_DISABLED_SLOTS")]
      SET_DISABLED_SLOTS = 1217,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUIDANCE_TIP_RESULT")]
      GUIDANCE_TIP_RESULT = 1218,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_PUZZLE")]
      SET_PUZZLE = 1219,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SHOW_LIFETIME_MILESTONES_PANEL")]
      SHOW_LIFETIME_MILESTONES_PANEL = 1220,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HORSE_VALUE_UPDATE")]
      HORSE_VALUE_UPDATE = 1221,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SHOW_HORSE_COMPETITION_SELECTOR")]
      SHOW_HORSE_COMPETITION_SELECTOR = 1222,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SHOW_HORSE_COMPETITION_RESULTS")]
      SHOW_HORSE_COMPETITION_RESULTS = 1223,
            
      /// <summary>
      /// 1224 is the single unassigned value inside the 1200 block; 1225 to 1229 follow as a run of
      /// five.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"REQUEST_DAYS_PLAYED")]
      REQUEST_DAYS_PLAYED = 1225,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REQUEST_COMPLETED_PIVOTAL_MOMENTS")]
      REQUEST_COMPLETED_PIVOTAL_MOMENTS = 1226,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PIVOTAL_COMPLETED")]
      PIVOTAL_COMPLETED = 1227,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REQUEST_PIVOTAL_MOMENTS_LIVE_CHANGES")]
      REQUEST_PIVOTAL_MOMENTS_LIVE_CHANGES = 1228,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SITUATION_SHOW_OUTCOME")]
      SITUATION_SHOW_OUTCOME = 1229,
            
      /// <summary>
      /// 1230 to 1234, five values, have no member before the last run, 1235 to 1239.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SWITCH_ACTIVE_HOUSEHOLD_CONTROL")]
      SWITCH_ACTIVE_HOUSEHOLD_CONTROL = 1235,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RENTAL_UNIT_DATA_UPDATE")]
      RENTAL_UNIT_DATA_UPDATE = 1236,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SHOW_RENTAL_UNIT_MANAGEMENT")]
      SHOW_RENTAL_UNIT_MANAGEMENT = 1237,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TENANT_APPLICATION_PANEL_UPDATE")]
      TENANT_APPLICATION_PANEL_UPDATE = 1238,
            
      /// <summary>
      /// 1239 is the highest code. Its varint D7 09 (1239 = 9·128 + 87) still fits in two bytes, as
      /// does everything up to 16383, so field 1 takes at most three bytes for any named code.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SHOW_MATCHMAKING_DIALOG")]
      SHOW_MATCHMAKING_DIALOG = 1239,
    }
  
    /// <summary>
    /// Field 1 is required, so protobuf-net writes it on every serialization, even while it holds
    /// the initial OBJECT_DELETE, as tag 08 (field 1, varint) followed by the code's varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public Type type {
      get => _type;
      set
      {
        // Enum values compare by number, so re-assigning the current code leaves IsChanged
        // untouched and calls nothing. The setter does no range check, so a number with no member,
        // such as (Type)6, is stored like any other.
        if (_type == value) return;
        _type = value;
        IsChanged = true;
        OnPropertyChanged("type");
      }
    }
    /// <summary>
    /// Starts at OBJECT_DELETE (1) rather than default(Type), which would be 0 and name no member.
    /// </summary>
    private Type _type = Type.OBJECT_DELETE;

    /// <summary>
    /// Field 2 is length-delimited: tag 12 (hex), then the byte count as a varint, then the bytes,
    /// so a 200-byte payload costs 1 + 2 + 200 = 203 bytes. The bytes themselves are not
    /// interpreted anywhere in this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] data {
      get => __pbn__data;
      set
      {
        // object.Equals on arrays means same reference. Assigning a fresh copy with identical
        // contents still marks a change, while assigning null when the field is already null
        // returns early. Writing into the current array's elements bypasses this setter entirely.
        if (object.Equals(data, value)) return;
        __pbn__data = value;
        IsChanged = true;
        OnPropertyChanged("data");
      }
    }
    /// <summary>
    /// Only null counts as unset, so an empty array still makes this return true.
    /// </summary>
    public bool ShouldSerializedata() => __pbn__data != null;
    /// <summary>
    /// Clears the payload without setting IsChanged or calling OnPropertyChanged, unlike assigning
    /// null through the setter.
    /// </summary>
    public void Resetdata() => __pbn__data = null;
    private byte[] __pbn__data;

    /// <summary>
    /// The DefaultValue attribute names the same MSG_INVALID that the getter falls back to when the
    /// backing field is null, so the two defaults agree.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
    [global::System.ComponentModel.DefaultValue(MessageTypes.MSG_INVALID)]
    public MessageTypes data_context {
      get => __pbn__data_context ?? MessageTypes.MSG_INVALID;
      set
      {
        // On a fresh Operation, data_context reads MSG_INVALID, so assigning MSG_INVALID returns
        // here and the field stays null and unwritten. Once another value has been stored,
        // assigning MSG_INVALID stores it explicitly; ShouldSerializedata_context then returns
        // true and the value is written.
        if (data_context == value) return;
        __pbn__data_context = value;
        IsChanged = true;
        OnPropertyChanged("data_context");
      }
    }
    public bool ShouldSerializedata_context() => __pbn__data_context != null;
    /// <summary>
    /// The setter cannot store null, so returning to the unset state goes through this method,
    /// which leaves IsChanged alone and calls no notification.
    /// </summary>
    public void Resetdata_context() => __pbn__data_context = null;
    private MessageTypes? __pbn__data_context;

    /// <summary>
    /// FixedSize makes field 4 a fixed32: tag 25 (hex) plus four little-endian bytes, whatever the
    /// value. A mask of 1 costs five bytes here where a varint would take three, while 0xFFFFFFFF
    /// takes four value bytes here against five as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint primary_channel_mask_override {
      get => __pbn__primary_channel_mask_override ?? default(uint);
      set
      {
        // When unset, the getter reads 0, so assigning 0 to a fresh object is a no-op and keeps
        // the field out of the output. To store an explicit 0, the field must first hold some
        // other value.
        if (primary_channel_mask_override == value) return;
        __pbn__primary_channel_mask_override = value;
        IsChanged = true;
        OnPropertyChanged("primary_channel_mask_override");
      }
    }
    public bool ShouldSerializeprimary_channel_mask_override() => __pbn__primary_channel_mask_override != null;
    public void Resetprimary_channel_mask_override() => __pbn__primary_channel_mask_override = null;
    private uint? __pbn__primary_channel_mask_override;

    /// <summary>
    /// Created once and never replaced, since there is no setter; protobuf-net fills this same
    /// instance when reading. Reading into an existing Operation appends to whatever the list
    /// already holds. Adding or removing items passes through no setter, so it neither sets
    /// IsChanged nor calls OnPropertyChanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OperationChannel> _additional_channels = new();
    /// <summary>
    /// Field 5 is repeated: each OperationChannel is written as its own length-delimited entry with
    /// tag 2A (hex), in list order, and an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5)]
    public global::System.Collections.Generic.List<OperationChannel> additional_channels {
      get => _additional_channels;
    }
  
  }
}
