/*
 * Enumerations marked as protobuf-net contracts for the network layer, covering REST error and
 * message codes, social-service operations and error codes, feed and notification kinds, rich-data
 * tags, exchange content types and player identification kinds. protobuf-net writes an enum as its
 * numeric value, so each number here is what travels on the wire: renumbering or reusing a value
 * changes how existing messages decode, while renaming a member does not. Several enums leave gaps
 * in their numbering, and SocialOpTypes gives some values two names, so code must not assume that
 * values are contiguous or that each number has one name.
 */
using ProtoBuf;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public enum RestApiErrorMessages
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 of a field of this type matches no named
        /// member and stays distinct from an explicit success.
        /// </summary>
        REST_API_ERROR_SUCCESS = 1,
        REST_API_ERROR_NO_REF = 2,
        REST_API_ERROR_NO_NUCLEUS = 3,
        REST_API_ERROR_NO_EXCHANGE = 4,
        REST_API_ERROR_NO_SOCIAL = 5,
        REST_API_ERROR_RETRY = 6,
        REST_API_ERROR_GALLERY_CONNECTION_FAILED = 7,
        REST_API_ERROR_NEED_AUTH = 8,
        REST_API_ERROR_BUSY = 9,
        REST_API_ERROR_PROFANE = 10,
        REST_API_ERROR_TOO_LONG = 11,
        REST_API_ERROR_INVALID_SOCIAL = 12,
        REST_API_ERROR_INVALID_EXCHANGE = 13,
    }

    [ProtoContract]
    public enum RestApiMessages
    {
        REST_EXCHANGE_MESSAGE = 10000,
        REST_SOCIAL_MESSAGE = 20000,
    }

    [ProtoContract]
    public enum SentimentDurationType
    {
        /// <summary>
        /// INVALID takes 0, so an unset or default field reads as invalid rather than as a real
        /// duration.
        /// </summary>
        DURATION_INVALID = 0,
        DURATION_LONG = 1,
        DURATION_SHORT = 2,
    }

    [ProtoContract]
    public enum SentimentSignType
    {
        /// <summary>
        /// As with the duration, 0 is the invalid sign, so an unset field never looks positive or
        /// negative.
        /// </summary>
        SIGN_INVALID = 0,
        SIGN_POSITIVE = 1,
        SIGN_NEGATIVE = 2,
    }

    [ProtoContract]
    public enum Service
    {
        /// <summary>
        /// ORIGIN is 0, so it is also the value of any default or unset field of this type.
        /// </summary>
        ORIGIN = 0,
        CASSANDRA = 1,
        DATABASE = 2,
    }

    [ProtoContract]
    public enum SocialClusterMessageType
    {
        SOC_LOGIN = 0,
        SOC_LOGOFF = 1,
        SOC_PRESENCEUPDATE = 2,
        SOC_FEEDUPDATE = 3,
        SOC_ADD_FEEDSUB = 4,
        SOC_REMOVE_FEEDSUB = 5,
        SOC_BROADCAST_PRIVOP = 6,
        /// <summary>
        /// 7 is skipped, so a received 7 casts to an unnamed value.
        /// </summary>
        SOC_BROADCAST_QUEUED = 8,
        SOC_BROADCAST_CACHE_INVALIDATE = 9,
        SOC_REST_USER_REGISTER = 10,
    }

    [ProtoContract]
    public enum SocialErrorCodes
    {
        /// <summary>
        /// No-error is 0, so a default-initialised code reports no error.
        /// </summary>
        SOCE_NOERROR = 0,
        SOCE_TOOBUSY = 1,
        SOCE_OBJECT_OWNER_NOT_FOUND = 2,
        SOCE_MALFORMED_REQUEST = 3,
        SOCE_NO_PERMISSION = 4,
        SOCE_USER_BANNED = 5,
        SOCE_USER_BLOCKED = 6,
        SOCE_CHALLENGE_NOT_ACCEPTED = 7,
        SOCE_CANDIDATE_NOT_AVAILABLE = 8,
        SOCE_PROFANE = 9,
    }

    [ProtoContract]
    public enum SocialFeedItemType
    {
        SFI_ITEM_DOWNLOADED = 0,
        SFI_ITEM_UPLOADED = 1,
        SFI_ITEM_FAVORITED = 2,
        SFI_ITEM_COMMENTED = 3,
        SFI_ITEM_SHOWCASED = 4,
        SFI_PROFILE_COMMENTED = 5,
        SFI_NEW_FOLLOWERS = 6,
    }

    [ProtoContract]
    public enum SocialLotInvitationResult
    {
        /// <summary>
        /// The no-invitation result is 0 and therefore the default.
        /// </summary>
        SOCIAL_INVITATION_REQUEST_RESULT_NO_INVITATION = 0,
        SOCIAL_INVITATION_REQUEST_RESULT_ACCEPT_FAILED = 1,
        SOCIAL_INVITATION_REQUEST_RESULT_SUCCESS = 2,
    }

    [ProtoContract]
    public enum SocialNotificationType
    {
        CHAT = 0,
        BUDDYLIST = 1,
        BUDDYLIST_INVITE = 2,
        WALL = 3,
        GAMEPLAY = 4,
        MTX = 5,
        IMMEDIATE = 6,
        GAMEPLAY_ASPIRATION = 7,
        SYSTEM = 8,
        EXCHANGE = 9,
    }

    [ProtoContract]
    public enum SocialOpTypes
    {
        /// <summary>
        /// PUBLIC_MIN shares 0 with SOP_ADDFRIEND and PUBLIC_MAX shares 86 with the last public op,
        /// so a check such as value &gt;= SOP_PUBLIC_MIN &amp;&amp; value &lt;= SOP_PUBLIC_MAX
        /// covers 0 to 86 inclusive; because two names share one value, Enum.ToString and
        /// Enum.GetName may return either name for 0, 86 or 1019.
        /// </summary>
        SOP_PUBLIC_MIN = 0,
        SOP_ADDFRIEND = 0,
        SOP_ADDIGNORE = 1,
        /// <summary>
        /// 2 is unused, and numbering later jumps (8–9, 13–19, 27–30, 38–39, 41–51 and more), so
        /// the public range contains values with no member.
        /// </summary>
        SOP_LISTFRIEND = 3,
        SOP_LISTIGNORE = 4,
        SOP_REMOVEFRIEND = 5,
        SOP_REMOVEIGNORE = 6,
        SOP_GETPERSONAMATCHES = 7,
        SOP_GET_SOCIAL_WALL = 10,
        SOP_POST_SOCIAL_WALL = 11,
        SOP_DELETE_SOCIAL_WALL_COMMENT = 12,
        SOP_FEED_UPDATE = 20,
        SOP_FEED_SUBSCRIBE = 21,
        SOP_FEED_UNSUBSCRIBE = 22,
        SOP_FEED_LIST = 23,
        SOP_GET_FEED = 24,
        SOP_FEED_REMOVEENTRY = 25,
        SOP_FEED_ADD_SUBS = 26,
        SOP_LISTINVITE = 31,
        SOP_ACCEPTINVITE = 32,
        SOP_ADDINVITE = 33,
        SOP_INVITESENT = 34,
        SOP_REJECTINVITE = 35,
        SOP_LISTPENDINGINVITES = 36,
        SOP_ORIGINERROR = 37,
        SOP_SEARCH = 40,
        SOP_GET_STAT_TICKER_STATS = 52,
        SOP_REPORT_COMMENT = 53,
        SOP_GPS_REQUEST = 54,
        SOP_REPORT_BIO = 55,
        SOP_HIDE_COMMENT = 56,
        SOP_BROADCAST_HIDE_COMMENT = 57,
        SOP_CASSANDRA_TEST = 58,
        SOP_CANCELINVITE = 59,
        SOP_SERVICE_DOWN = 60,
        SOP_SERVICE_UP = 61,
        SOP_NOTIFY_EXCHANGE_COMMENT = 62,
        SOP_NOTIFY_EXCHANGE_SHOWCASED = 63,
        SOP_NOTIFY_EXCHANGE_FAVORITE_AGGREGATE = 64,
        SOP_NOTIFY_EXCHANGE_DOWNLOADED_AGGREGATE = 65,
        SOP_NOTIFY_EXCHANGE_UPLOAD = 66,
        SOP_NOTIFY_EXCHANGE_FAVORITE = 67,
        SOP_NOTIFY_EXCHANGE_GET_FRIENDS_AND_SUBS = 68,
        SOP_FEED_FAILED_TOO_MANY = 69,
        SOP_GET_PLAYER_BIO = 70,
        SOP_SET_PLAYER_BIO = 71,
        SOP_NOTIFY_PROFILE_COMMENT = 72,
        SOP_ENABLE_CONDITIONAL_TRACE = 73,
        SOP_FAILED_THROTTLED = 74,
        SOP_FB_EVENT = 75,
        SOP_DELETE_FB_EVENT = 76,
        SOP_GET_PLAYER_FOLLOWERS = 77,
        SOP_MOBILE_HANDLECLOSE = 78,
        SOP_GET_LISTIGNORE = 79,
        SOP_GET_PLAYER_INFO_REPLY_IGNORE = 80,
        SOP_GET_PLAYER_INFO_REPLY_FOLLOWERS = 81,
        SOP_GET_PLAYER_INFO_REPLY_FOLLOWING = 82,
        SOP_CG_GET_CANDIDATES = 83,
        SOP_CG_EVALUATION_RESULTS = 84,
        SOP_BROADCAST_REMOVE_CANDIDATE_UUID = 85,
        SOP_BROADCAST_COMPLETE_REMOVE_CANDIDATE_UUID = 86,
        /// <summary>
        /// When a public op is added, give it the next number and move SOP_PUBLIC_MAX to it, or
        /// range checks against this bound will reject the new op.
        /// </summary>
        SOP_PUBLIC_MAX = 86,
        /// <summary>
        /// Private ops begin at 1000, well above the public range, and 1001–1009 have no name.
        /// </summary>
        SOP_PRIV_MIN = 1000,
        SOP_PRIV_REQUESTFRIENDLIST = 1010,
        SOP_PRIV_REQUESTFRIENDLISTRESPONSE = 1011,
        SOP_PRIV_REQUESTINVITATIONQUERY = 1012,
        SOP_PRIV_REQUESTINVITATIONQUERYRESPONSE = 1013,
        SOP_PRIV_REQUESTPENDINGINVITES = 1014,
        SOP_PRIV_REQUESTPENDINGINVITESRESPONSE = 1015,
        SOP_PRIV_REQUESTNUCLEUSIDFROMPERSONA = 1016,
        SOP_PRIV_NUCLEUSIDFROMPERSONARESPONSE = 1017,
        SOP_PRIV_CHALLENGE_VOTEPERIOD_UPDATE = 1018,
        SOP_PRIV_REMOVE_CANDIDATE_UUID = 1019,
        /// <summary>
        /// Like the public bound, this has to follow the highest private op.
        /// </summary>
        SOP_PRIV_MAX = 1019,
    }

    [ProtoContract]
    public enum SocialRichDataType
    {
        /// <summary>
        /// Values fall into separate bands (0–1, 31–32, 101–103, 201–205, 1001–1007) with unnamed
        /// numbers between them.
        /// </summary>
        RDL_PLAINTEXT = 0,
        RDL_PERSONA = 1,
        RDL_SIM = 31,
        RDL_FAMILY = 32,
        RDL_NEIGHBORHOOD = 101,
        RDL_ZONEINSTANCE = 102,
        RDL_LOT = 103,
        RDL_OBJECT = 201,
        RDL_CAS_PART = 202,
        RDL_BLUEPRINT = 203,
        RDL_MTX_CONSUMABLE = 204,
        RDL_MEMORY = 205,
        RDL_ACHIEVEMENT = 1001,
        RDL_SKILL = 1002,
        RDL_TRAIT = 1003,
        RDL_WISH = 1004,
        RDL_EVENT = 1005,
        RDL_REL_BIT = 1006,
        RDL_CAREER = 1007,
    }

    [ProtoContract]
    public enum SystemObjectIds
    {
        /// <summary>
        /// The only member; 0 has no name, so a default field matches none.
        /// </summary>
        SYSTEM_GENERIC = 1,
    }

    [ProtoContract]
    public enum VFXTransitionType
    {
        SOFT_TRANSITION = 0,
        HARD_TRANSITION = 1,
    }

    [ProtoContract]
    public enum WWCEContentType
    {
        WCT_HOUSEHOLD = 0,
        WCT_BLUEPRINT = 1,
        WCT_COMMENT = 2,
        WCT_BIO = 3,
        WCT_ROOM = 4,
    }

    [ProtoContract]
    public enum WWCEOpResult
    {
        /// <summary>
        /// Success is 0, so a result field that was never set reads as success.
        /// </summary>
        WWCE_OP_RESULT_SUCCESS = 0,
        WWCE_OP_RESULT_CASSANDRA_ERROR = 1,
        WWCE_OP_RESULT_GPS_ERROR = 2,
    }

    [ProtoContract]
    public enum ePlayerIdentificationType
    {
        /// <summary>
        /// Members after the uninitialised 0 are distinct powers of two (1, 2, 4, 8, 16), so they
        /// can be ORed, e.g. PIT_NUCLEUS_ID | PIT_PLATFORM_PERSONA_NAME = 5; the enum lacks
        /// [Flags], so ToString prints such a combination as its number.
        /// </summary>
        PIT_UNINITIALIZED = 0,
        PIT_NUCLEUS_ID = 1,
        PIT_PLATFORM_PERSONA_ID = 2,
        PIT_PLATFORM_PERSONA_NAME = 4,
        PIT_FIRST_PARTY_PLAYER_ID = 8,
        PIT_ORIGIN_PERSONA_NAME = 16,
    }
}
