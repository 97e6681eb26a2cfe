/*
 * protobuf-net enum contracts for the persistence layer, covering action kinds, read/write/flush
 * operation kinds, response codes, failure and error codes, and an eco-footprint state. As with
 * any protobuf-net enum, the numeric values are what get serialized, so they must stay fixed for
 * stored or exchanged data to decode the same way.
 */
using ProtoBuf;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public enum ActionErrorType
    {
        FILE_ERROR_TYPE_NONE = 0,
        /// <summary>
        /// These two are large, non-sequential constants; treat them as fixed identifiers and do
        /// not renumber them.
        /// </summary>
        FILE_ERROR_TYPE_SLOT_COPY = 1652429822,
        FILE_ERROR_TYPE_SLOT_LOAD = 650303489,
    }

    [ProtoContract]
    public enum ActionFailureCodes
    {
        /// <summary>
        /// Codes are grouped by tens (1–4, 10–17, 20–23, 30–34, then 40 and 50), so a new code
        /// belongs in the block of its kind.
        /// </summary>
        AFC_NONE = 0,
        AFC_FILESYSTEM_MISSING = 1,
        AFC_SYSTEM_SHUTDOWN = 2,
        AFC_SYSTEM_FAILURE = 3,
        AFC_SYSTEM_DISK_FULL = 4,
        AFC_FILE_NOT_FOUND = 10,
        AFC_FILE_DENIED = 11,
        AFC_FILE_OPEN_FAILED = 12,
        AFC_FILE_READ_FAILED = 13,
        AFC_FILE_WRITE_FAILED = 14,
        AFC_FILE_NOT_FULLY_READ = 15,
        AFC_FILE_SIZE_ZERO = 16,
        AFC_FILE_SIZE_MAX = 17,
        AFC_FILE_REMOVE_FAILED = 20,
        AFC_FILE_MOVE_FAILED = 21,
        AFC_FILE_COPY_FAILED = 22,
        AFC_FILE_CREATE_VERSION_NAME_FAILED = 23,
        AFC_SLOT_GET_NAME_FAILED = 30,
        AFC_SLOT_SET_NAME_FAILED = 31,
        AFC_SLOT_GET_GUID_FAILED = 32,
        AFC_SLOT_SET_GUID_FAILED = 33,
        AFC_SLOT_GET_KEY_FAILED = 34,
        AFC_NO_ACCOUNT = 40,
        AFC_SYSTEM_OS_HANDLED_ERROR = 50,
    }

    [ProtoContract]
    public enum ActionOperationType
    {
        ACTION_READ = 0,
        ACTION_WRITE = 1,
        ACTION_FLUSH = 2,
    }

    [ProtoContract]
    public enum ActionResponseCodes
    {
        /// <summary>
        /// Zero means not initialized, so a default response reads as neither success nor failure.
        /// </summary>
        ACTION_NOT_INITIALIZED = 0,
        ACTION_SUCCESS = 1,
        ACTION_FAILED = 2,
    }

    [ProtoContract]
    public enum EcoFootprintStateType
    {
        GREEN = 0,
        NEUTRAL = 1,
        INDUSTRIAL = 2,
    }

    [ProtoContract]
    public enum PersistenceActions
    {
        BASE_ACTION = 0,
        LOG_ACTION = 1,
        COMPOSITE_ACTION = 2,
        GENERIC_ACTION_BINARY_STORE = 3,
        GENERIC_ACTION_BINARY_LOAD = 4,
        GENERIC_ACTION_LOCAL_BINARY_LOAD = 5,
        GENERIC_ACTION_LOCAL_TEXT_LOAD = 6,
        GENERIC_ACTION_FILE_RENAME = 7,
        GENERIC_ACTION_FILE_DELETE = 8,
        GENERIC_ACTION_FILE_EDIT = 9,
        GENERIC_ACTION_SLOT_NEW = 10,
        GENERIC_ACTION_SLOT_COPY = 11,
        GENERIC_ACTION_SLOT_DELETE = 12,
        GENERIC_ACTION_SLOT_RENAME = 13,
        GENERIC_ACTION_LIST_SLOTS = 14,
        GENERIC_ACTION_OP_BEGIN = 15,
        GENERIC_ACTION_OP_END = 16,
        MOCKACTIONUINT = 17,
        MOCKACTIONFLOAT = 18,
    }
}
