/*
 * Protobuf enums for the agent's virtual file system: mount failures, mount status, and the
 * activity, verify phase, failure, park and detach reasons of pinned items. Each OriginalName
 * attribute holds the proto enum name that Google.Protobuf uses for JSON and reflection. The
 * numeric values are what travel on the wire.
 */
using Google.Protobuf.Reflection;

namespace Entity.Agent.V1;

/// <summary>
/// Zero is Unspecified, as proto3 requires, so a message that never set this field reads as
/// Unspecified.
/// </summary>
public enum VfsMountFailureCode
{
    [OriginalName("VFS_MOUNT_FAILURE_CODE_UNSPECIFIED")] Unspecified = 0,
    [OriginalName("VFS_MOUNT_FAILURE_CODE_PERMISSION_DENIED")] PermissionDenied = 1,
    [OriginalName("VFS_MOUNT_FAILURE_CODE_MOUNT_POINT_BUSY")] MountPointBusy = 2,
    [OriginalName("VFS_MOUNT_FAILURE_CODE_MOUNT_POINT_MISSING")] MountPointMissing = 3,
    [OriginalName("VFS_MOUNT_FAILURE_CODE_TIMEOUT")] Timeout = 4,
    [OriginalName("VFS_MOUNT_FAILURE_CODE_LISTENER_BIND_FAILED")] ListenerBindFailed = 5,
    [OriginalName("VFS_MOUNT_FAILURE_CODE_EXTENSION_UNAVAILABLE")] ExtensionUnavailable = 6,
    [OriginalName("VFS_MOUNT_FAILURE_CODE_OTHER")] Other = 7,
    [OriginalName("VFS_MOUNT_FAILURE_CODE_ELEVATION_DECLINED")] ElevationDeclined = 8,
    [OriginalName("VFS_MOUNT_FAILURE_CODE_HELD_BY_ANOTHER_USER")] HeldByAnotherUser = 9,
}

/// <summary>
/// These numbers are wire values, so a new member needs a new number, and renumbering or reusing
/// one changes how messages that were already sent are read.
/// </summary>
public enum VfsPinActivity
{
    [OriginalName("VFS_PIN_ACTIVITY_UNSPECIFIED")] Unspecified = 0,
    [OriginalName("VFS_PIN_ACTIVITY_IDLE")] Idle = 1,
    [OriginalName("VFS_PIN_ACTIVITY_FETCHING")] Fetching = 2,
    [OriginalName("VFS_PIN_ACTIVITY_RECONCILING")] Reconciling = 3,
    [OriginalName("VFS_PIN_ACTIVITY_VERIFYING")] Verifying = 4,
    [OriginalName("VFS_PIN_ACTIVITY_VERIFYING_DEEP")] VerifyingDeep = 5,
    [OriginalName("VFS_PIN_ACTIVITY_REBINDING")] Rebinding = 6,
    [OriginalName("VFS_PIN_ACTIVITY_SWEEPING")] Sweeping = 7,
}

public enum VfsPinDetachReason
{
    [OriginalName("VFS_PIN_DETACH_REASON_UNSPECIFIED")] Unspecified = 0,
    [OriginalName("VFS_PIN_DETACH_REASON_PATH_GONE")] PathGone = 1,
    [OriginalName("VFS_PIN_DETACH_REASON_FOLDER_DETACHED")] FolderDetached = 2,
}

/// <summary>
/// ProxyFailed (10) and CodecMissing (11) come after Other (9), so Other is not the highest value,
/// and a range check that stops at Other would miss them.
/// </summary>
public enum VfsPinFailureCode
{
    [OriginalName("VFS_PIN_FAILURE_CODE_UNSPECIFIED")] Unspecified = 0,
    [OriginalName("VFS_PIN_FAILURE_CODE_UNREACHABLE")] Unreachable = 1,
    [OriginalName("VFS_PIN_FAILURE_CODE_TIMEOUT")] Timeout = 2,
    [OriginalName("VFS_PIN_FAILURE_CODE_SOURCE_RPC_FAILED")] SourceRpcFailed = 3,
    [OriginalName("VFS_PIN_FAILURE_CODE_VERIFY_FAILED")] VerifyFailed = 4,
    [OriginalName("VFS_PIN_FAILURE_CODE_SOURCE_CHANGED")] SourceChanged = 5,
    [OriginalName("VFS_PIN_FAILURE_CODE_PROTOCOL_MISMATCH")] ProtocolMismatch = 6,
    [OriginalName("VFS_PIN_FAILURE_CODE_INVALID_SRI")] InvalidSri = 7,
    [OriginalName("VFS_PIN_FAILURE_CODE_CACHE_WRITE")] CacheWrite = 8,
    [OriginalName("VFS_PIN_FAILURE_CODE_OTHER")] Other = 9,
    [OriginalName("VFS_PIN_FAILURE_CODE_PROXY_FAILED")] ProxyFailed = 10,
    [OriginalName("VFS_PIN_FAILURE_CODE_CODEC_MISSING")] CodecMissing = 11,
}

/// <summary>
/// Uses the same numbers as VfsPinDetachReason: 1 for a gone path and 2 for the folder-level
/// reason.
/// </summary>
public enum VfsPinParkReason
{
    [OriginalName("VFS_PIN_PARK_REASON_UNSPECIFIED")] Unspecified = 0,
    [OriginalName("VFS_PIN_PARK_REASON_PATH_GONE")] PathGone = 1,
    [OriginalName("VFS_PIN_PARK_REASON_FOLDER_PARKED")] FolderParked = 2,
}

public enum VfsPinVerifyPhase
{
    [OriginalName("VFS_PIN_VERIFY_PHASE_UNSPECIFIED")] Unspecified = 0,
    [OriginalName("VFS_PIN_VERIFY_PHASE_HASHING")] Hashing = 1,
    [OriginalName("VFS_PIN_VERIFY_PHASE_REPAIRING")] Repairing = 2,
    [OriginalName("VFS_PIN_VERIFY_PHASE_COMPARING")] Comparing = 3,
}

/// <summary>
/// Stopped through Disconnecting run in lifecycle order, and Error is last at 7. A received number
/// with no member here still parses, as an enum value without a name.
/// </summary>
public enum VfsStatus
{
    [OriginalName("VFS_STATUS_UNSPECIFIED")] Unspecified = 0,
    [OriginalName("VFS_STATUS_STOPPED")] Stopped = 1,
    [OriginalName("VFS_STATUS_CONNECTING")] Connecting = 2,
    [OriginalName("VFS_STATUS_MOUNTING")] Mounting = 3,
    [OriginalName("VFS_STATUS_RUNNING")] Running = 4,
    [OriginalName("VFS_STATUS_UNMOUNTING")] Unmounting = 5,
    [OriginalName("VFS_STATUS_DISCONNECTING")] Disconnecting = 6,
    [OriginalName("VFS_STATUS_ERROR")] Error = 7,
}
