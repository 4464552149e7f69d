/*
 * Declares the enumerations used by the Entity.Agent.V1 messages. Each is a plain C# enum: its
 * numbers are its protobuf wire values, and its OriginalName attributes give the names
 * Google.Protobuf writes and reads in JSON and reflection. Every enum starts with Unspecified = 0,
 * which is what a proto3 field reads as when it was never set, so zero means absent rather than a
 * real choice. The types hold no behaviour; whatever reads a value decides what it means.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Entity.Agent.V1 {

  #region Enums
  /// <summary>
  /// Numbers go on the wire as varints, so Ready is sent as 3. Renumbering a member or reusing a
  /// removed number makes an older peer read a different state, so new members belong after
  /// Suspended = 6.
  /// </summary>
  public enum LocalStoreState {
    [pbr::OriginalName("LOCAL_STORE_STATE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("LOCAL_STORE_STATE_OPENING")] Opening = 1,
    [pbr::OriginalName("LOCAL_STORE_STATE_MIGRATING")] Migrating = 2,
    [pbr::OriginalName("LOCAL_STORE_STATE_READY")] Ready = 3,
    [pbr::OriginalName("LOCAL_STORE_STATE_DEGRADED")] Degraded = 4,
    [pbr::OriginalName("LOCAL_STORE_STATE_REFUSED")] Refused = 5,
    [pbr::OriginalName("LOCAL_STORE_STATE_SUSPENDED")] Suspended = 6,
  }

  /// <summary>
  /// Google.Protobuf's JSON parser maps text such as LOCAL_STORE_CONTEXT_PINS back to 6, so
  /// changing an OriginalName string breaks reading JSON written with the old one. The C# member
  /// name can change without affecting the wire or JSON.
  /// </summary>
  public enum LocalStoreContext {
    [pbr::OriginalName("LOCAL_STORE_CONTEXT_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("LOCAL_STORE_CONTEXT_SRIS")] Sris = 1,
    [pbr::OriginalName("LOCAL_STORE_CONTEXT_DOTFILES")] Dotfiles = 2,
    [pbr::OriginalName("LOCAL_STORE_CONTEXT_FINGERPRINTS")] Fingerprints = 3,
    [pbr::OriginalName("LOCAL_STORE_CONTEXT_CONTENT_VERSIONS")] ContentVersions = 4,
    [pbr::OriginalName("LOCAL_STORE_CONTEXT_PROXY_JOBS")] ProxyJobs = 5,
    [pbr::OriginalName("LOCAL_STORE_CONTEXT_PINS")] Pins = 6,
    [pbr::OriginalName("LOCAL_STORE_CONTEXT_SETTINGS")] Settings = 7,
    [pbr::OriginalName("LOCAL_STORE_CONTEXT_CACHE_LOCATION")] CacheLocation = 8,
    [pbr::OriginalName("LOCAL_STORE_CONTEXT_SHARED_ROOTS")] SharedRoots = 9,
  }

  /// <summary>
  /// A C# enum variable can hold any int, so a number this type does not declare, such as 4, still
  /// lands in the field. A switch over it needs a default arm.
  /// </summary>
  public enum NetworkManagement {
    [pbr::OriginalName("NETWORK_MANAGEMENT_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("NETWORK_MANAGEMENT_CONNECT")] Connect = 1,
    [pbr::OriginalName("NETWORK_MANAGEMENT_DISCONNECT")] Disconnect = 2,
    [pbr::OriginalName("NETWORK_MANAGEMENT_RESTART")] Restart = 3,
  }

  /// <summary>
  /// For a plain proto3 field, Unspecified = 0 is not written at all, so a receiver cannot tell a
  /// field set to Unspecified from one the sender left out.
  /// </summary>
  public enum FolderLocation {
    [pbr::OriginalName("FOLDER_LOCATION_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("FOLDER_LOCATION_EXTERNAL")] External = 1,
    [pbr::OriginalName("FOLDER_LOCATION_LOCAL")] Local = 2,
  }

  /// <summary>
  /// Each C# name is the original name without its FOLDER_CATEGORY_ prefix, in Pascal case:
  /// FOLDER_CATEGORY_EXTERNAL_DRIVES becomes ExternalDrives = 4.
  /// </summary>
  public enum FolderCategory {
    [pbr::OriginalName("FOLDER_CATEGORY_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("FOLDER_CATEGORY_DESKTOP")] Desktop = 1,
    [pbr::OriginalName("FOLDER_CATEGORY_DOCUMENTS")] Documents = 2,
    [pbr::OriginalName("FOLDER_CATEGORY_DOWNLOADS")] Downloads = 3,
    [pbr::OriginalName("FOLDER_CATEGORY_EXTERNAL_DRIVES")] ExternalDrives = 4,
  }

  /// <summary>
  /// The members are plain sequential numbers with no [Flags] attribute, so they cannot be
  /// combined. Gained | Lost is 1 | 2 = 3, which reads back as RoleChanged rather than as both
  /// changes.
  /// </summary>
  public enum AccessChange {
    [pbr::OriginalName("ACCESS_CHANGE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("ACCESS_CHANGE_GAINED")] Gained = 1,
    [pbr::OriginalName("ACCESS_CHANGE_LOST")] Lost = 2,
    [pbr::OriginalName("ACCESS_CHANGE_ROLE_CHANGED")] RoleChanged = 3,
  }

  /// <summary>
  /// Unspecified = 0 is not a success either, so a success check should test for Applied directly.
  /// A test of "not Error" would accept 0 and UserCancelled = 2.
  /// </summary>
  public enum ApplyFirewallRulesOutcome {
    [pbr::OriginalName("APPLY_FIREWALL_RULES_OUTCOME_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("APPLY_FIREWALL_RULES_OUTCOME_APPLIED")] Applied = 1,
    [pbr::OriginalName("APPLY_FIREWALL_RULES_OUTCOME_USER_CANCELLED")] UserCancelled = 2,
    [pbr::OriginalName("APPLY_FIREWALL_RULES_OUTCOME_ERROR")] Error = 3,
  }

  /// <summary>
  /// Each value is a single choice. BeginBrowserLogin = 5 and CompleteBrowserLogin = 6 are
  /// distinct, neither implies the other, and this type does not express any order between them.
  /// </summary>
  public enum AuthenticationAction {
    [pbr::OriginalName("AUTHENTICATION_ACTION_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("AUTHENTICATION_ACTION_AUTHORIZE")] Authorize = 1,
    [pbr::OriginalName("AUTHENTICATION_ACTION_CANCEL")] Cancel = 2,
    [pbr::OriginalName("AUTHENTICATION_ACTION_UNAUTHORIZE")] Unauthorize = 3,
    [pbr::OriginalName("AUTHENTICATION_ACTION_FORCE_REFRESH")] ForceRefresh = 4,
    [pbr::OriginalName("AUTHENTICATION_ACTION_BEGIN_BROWSER_LOGIN")] BeginBrowserLogin = 5,
    [pbr::OriginalName("AUTHENTICATION_ACTION_COMPLETE_BROWSER_LOGIN")] CompleteBrowserLogin = 6,
  }

  /// <summary>
  /// Google.Protobuf's JSON output writes BROWSER_LOGIN_INTENT_SIGNUP, while ToString() in C# gives
  /// Signup. Compare against the enum members, not against either string.
  /// </summary>
  public enum BrowserLoginIntent {
    [pbr::OriginalName("BROWSER_LOGIN_INTENT_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("BROWSER_LOGIN_INTENT_LOGIN")] Login = 1,
    [pbr::OriginalName("BROWSER_LOGIN_INTENT_SIGNUP")] Signup = 2,
  }

  /// <summary>
  /// This enum and StepAppearance share 1 (Done) and 4 (Impossible), but 2 is Pending here and
  /// Current there, and 3 is NotApplicable here and Later there. A numeric cast would turn
  /// NotApplicable into Later, so map between them explicitly.
  /// </summary>
  public enum CodecRequirementStateVfs {
    [pbr::OriginalName("CODEC_REQUIREMENT_STATE_VFS_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("CODEC_REQUIREMENT_STATE_VFS_DONE")] Done = 1,
    [pbr::OriginalName("CODEC_REQUIREMENT_STATE_VFS_PENDING")] Pending = 2,
    [pbr::OriginalName("CODEC_REQUIREMENT_STATE_VFS_NOT_APPLICABLE")] NotApplicable = 3,
    [pbr::OriginalName("CODEC_REQUIREMENT_STATE_VFS_IMPOSSIBLE")] Impossible = 4,
  }

  /// <summary>
  /// Enum.GetValues on this type includes Unspecified, so iterating it yields five entries, not the
  /// four requirements ProVideoFormats through NabletEnabled.
  /// </summary>
  public enum CodecRequirementVfs {
    [pbr::OriginalName("CODEC_REQUIREMENT_VFS_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("CODEC_REQUIREMENT_VFS_PRO_VIDEO_FORMATS")] ProVideoFormats = 1,
    [pbr::OriginalName("CODEC_REQUIREMENT_VFS_ROSETTA")] Rosetta = 2,
    [pbr::OriginalName("CODEC_REQUIREMENT_VFS_NABLET_INSTALLED")] NabletInstalled = 3,
    [pbr::OriginalName("CODEC_REQUIREMENT_VFS_NABLET_ENABLED")] NabletEnabled = 4,
  }

  /// <summary>
  /// Its numbers overlap DeviceConnectionState's: 2 is CeilingReached here and Relay there. A value
  /// of one type must never be cast to the other.
  /// </summary>
  public enum DeviceConnectionEnding {
    [pbr::OriginalName("DEVICE_CONNECTION_ENDING_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("DEVICE_CONNECTION_ENDING_SETTLED_DIRECT")] SettledDirect = 1,
    [pbr::OriginalName("DEVICE_CONNECTION_ENDING_CEILING_REACHED")] CeilingReached = 2,
    [pbr::OriginalName("DEVICE_CONNECTION_ENDING_PEER_DISCONNECTED")] PeerDisconnected = 3,
  }

  /// <summary>
  /// Degraded is 3 here and in VfsCacheHealthState but 4 in LocalStoreState, so same-named members
  /// across these enums do not always share a number. Translate between them by name.
  /// </summary>
  public enum DeviceConnectionHealth {
    [pbr::OriginalName("DEVICE_CONNECTION_HEALTH_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("DEVICE_CONNECTION_HEALTH_CHECKING")] Checking = 1,
    [pbr::OriginalName("DEVICE_CONNECTION_HEALTH_OK")] Ok = 2,
    [pbr::OriginalName("DEVICE_CONNECTION_HEALTH_DEGRADED")] Degraded = 3,
    [pbr::OriginalName("DEVICE_CONNECTION_HEALTH_BLOCKED")] Blocked = 4,
  }

  /// <summary>
  /// NoConnection = 5, NotConnected = 6 and Unreachable = 7 are three separate values. A check for
  /// a missing connection that tests only one of them lets the other two through.
  /// </summary>
  public enum DeviceConnectionState {
    [pbr::OriginalName("DEVICE_CONNECTION_STATE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("DEVICE_CONNECTION_STATE_CONNECTING")] Connecting = 1,
    [pbr::OriginalName("DEVICE_CONNECTION_STATE_RELAY")] Relay = 2,
    [pbr::OriginalName("DEVICE_CONNECTION_STATE_DIRECT_LAN")] DirectLan = 3,
    [pbr::OriginalName("DEVICE_CONNECTION_STATE_DIRECT_WAN")] DirectWan = 4,
    [pbr::OriginalName("DEVICE_CONNECTION_STATE_NO_CONNECTION")] NoConnection = 5,
    [pbr::OriginalName("DEVICE_CONNECTION_STATE_NOT_CONNECTED")] NotConnected = 6,
    [pbr::OriginalName("DEVICE_CONNECTION_STATE_UNREACHABLE")] Unreachable = 7,
  }

  /// <summary>
  /// NotRequired = 1 and Ok = 2 are both values other than NeedsSetup. Asking whether setup is
  /// needed should therefore test for NeedsSetup = 3, not for "!= Ok", which would also match
  /// NotRequired and 0.
  /// </summary>
  public enum FirewallStatus {
    [pbr::OriginalName("FIREWALL_STATUS_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("FIREWALL_STATUS_NOT_REQUIRED")] NotRequired = 1,
    [pbr::OriginalName("FIREWALL_STATUS_OK")] Ok = 2,
    [pbr::OriginalName("FIREWALL_STATUS_NEEDS_SETUP")] NeedsSetup = 3,
  }

  /// <summary>
  /// Add = 1 and Remove = 2 are the only operations. Unspecified = 0 is neither, so a handler that
  /// falls through to Remove on anything but Add would treat an unset method as a removal.
  /// </summary>
  public enum ManageSharedFoldersMethod {
    [pbr::OriginalName("MANAGE_SHARED_FOLDERS_METHOD_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("MANAGE_SHARED_FOLDERS_METHOD_ADD")] Add = 1,
    [pbr::OriginalName("MANAGE_SHARED_FOLDERS_METHOD_REMOVE")] Remove = 2,
  }

  /// <summary>
  /// Same pattern as ManageSharedFoldersMethod: Subscribe = 1, Unsubscribe = 2, and 0 selects
  /// neither.
  /// </summary>
  public enum ManageSubscriptionsMethod {
    [pbr::OriginalName("MANAGE_SUBSCRIPTIONS_METHOD_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("MANAGE_SUBSCRIPTIONS_METHOD_SUBSCRIBE")] Subscribe = 1,
    [pbr::OriginalName("MANAGE_SUBSCRIPTIONS_METHOD_UNSUBSCRIBE")] Unsubscribe = 2,
  }

  /// <summary>
  /// Unknown = 1 is a value a sender chose explicitly, while Unspecified = 0 is what an unset field
  /// reads as. Merging the two loses that distinction.
  /// </summary>
  public enum NetworkStatus {
    [pbr::OriginalName("NETWORK_STATUS_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("NETWORK_STATUS_UNKNOWN")] Unknown = 1,
    [pbr::OriginalName("NETWORK_STATUS_DISCONNECTED")] Disconnected = 2,
    [pbr::OriginalName("NETWORK_STATUS_CONNECTING")] Connecting = 3,
    [pbr::OriginalName("NETWORK_STATUS_CONNECTED")] Connected = 4,
    [pbr::OriginalName("NETWORK_STATUS_RESTARTING")] Restarting = 5,
    [pbr::OriginalName("NETWORK_STATUS_UNSTABLE")] Unstable = 6,
    [pbr::OriginalName("NETWORK_STATUS_UNAVAILABLE")] Unavailable = 7,
  }

  /// <summary>
  /// The numbers follow declaration order only. Silent = 3 sits between Replace = 2 and Quiet = 4,
  /// so comparing members with &lt; or &gt; gives no meaningful ranking.
  /// </summary>
  public enum NotificationDeliveryMode {
    [pbr::OriginalName("NOTIFICATION_DELIVERY_MODE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("NOTIFICATION_DELIVERY_MODE_LOUD")] Loud = 1,
    [pbr::OriginalName("NOTIFICATION_DELIVERY_MODE_REPLACE")] Replace = 2,
    [pbr::OriginalName("NOTIFICATION_DELIVERY_MODE_SILENT")] Silent = 3,
    [pbr::OriginalName("NOTIFICATION_DELIVERY_MODE_QUIET")] Quiet = 4,
  }

  /// <summary>
  /// Directory = 1 here and ProxyVfsLayout.Directory = 6 share a member name but not a number.
  /// Qualify the type name when both are in scope.
  /// </summary>
  public enum PresentedProxyVfsEntryType {
    [pbr::OriginalName("PRESENTED_PROXY_VFS_ENTRY_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("PRESENTED_PROXY_VFS_ENTRY_TYPE_DIRECTORY")] Directory = 1,
    [pbr::OriginalName("PRESENTED_PROXY_VFS_ENTRY_TYPE_VIDEO")] Video = 2,
    [pbr::OriginalName("PRESENTED_PROXY_VFS_ENTRY_TYPE_AUDIO")] Audio = 3,
    [pbr::OriginalName("PRESENTED_PROXY_VFS_ENTRY_TYPE_IMAGE")] Image = 4,
  }

  /// <summary>
  /// Members run 1 through 5 with no gaps; ReadyProxy = 3 and PendingProxy = 4 are separate values,
  /// so code handling proxies must name both.
  /// </summary>
  public enum PresentedProxyVfsRole {
    [pbr::OriginalName("PRESENTED_PROXY_VFS_ROLE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("PRESENTED_PROXY_VFS_ROLE_SYNTHETIC_DIRECTORY")] SyntheticDirectory = 1,
    [pbr::OriginalName("PRESENTED_PROXY_VFS_ROLE_ENCODING_DIRECTORY")] EncodingDirectory = 2,
    [pbr::OriginalName("PRESENTED_PROXY_VFS_ROLE_READY_PROXY")] ReadyProxy = 3,
    [pbr::OriginalName("PRESENTED_PROXY_VFS_ROLE_PENDING_PROXY")] PendingProxy = 4,
    [pbr::OriginalName("PRESENTED_PROXY_VFS_ROLE_IN_PLACE_SUBSTITUTE")] InPlaceSubstitute = 5,
  }

  /// <summary>
  /// The type stores only the choice. CapLongestEdge = 4 carries no length, so the cap's size is
  /// not held anywhere in this value.
  /// </summary>
  public enum ProxyVfsDownscale {
    [pbr::OriginalName("PROXY_VFS_DOWNSCALE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("PROXY_VFS_DOWNSCALE_ORIGINAL")] Original = 1,
    [pbr::OriginalName("PROXY_VFS_DOWNSCALE_HALF")] Half = 2,
    [pbr::OriginalName("PROXY_VFS_DOWNSCALE_QUARTER")] Quarter = 3,
    [pbr::OriginalName("PROXY_VFS_DOWNSCALE_CAP_LONGEST_EDGE")] CapLongestEdge = 4,
  }

  /// <summary>
  /// Cancelled = 4 is one of the failure classes alongside Unsupported, Source and Internal. Code
  /// counting real errors has to exclude it explicitly.
  /// </summary>
  public enum ProxyVfsFailureClass {
    [pbr::OriginalName("PROXY_VFS_FAILURE_CLASS_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("PROXY_VFS_FAILURE_CLASS_UNSUPPORTED")] Unsupported = 1,
    [pbr::OriginalName("PROXY_VFS_FAILURE_CLASS_SOURCE")] Source = 2,
    [pbr::OriginalName("PROXY_VFS_FAILURE_CLASS_INTERNAL")] Internal = 3,
    [pbr::OriginalName("PROXY_VFS_FAILURE_CLASS_CANCELLED")] Cancelled = 4,
  }

  /// <summary>
  /// Mirrored = 7 is the highest value. Any range check written as value &lt;= 7 must be updated
  /// when a member is appended.
  /// </summary>
  public enum ProxyVfsLayout {
    [pbr::OriginalName("PROXY_VFS_LAYOUT_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("PROXY_VFS_LAYOUT_RESOLVE")] Resolve = 1,
    [pbr::OriginalName("PROXY_VFS_LAYOUT_PREMIERE")] Premiere = 2,
    [pbr::OriginalName("PROXY_VFS_LAYOUT_FINAL_CUT")] FinalCut = 3,
    [pbr::OriginalName("PROXY_VFS_LAYOUT_IN_PLACE")] InPlace = 4,
    [pbr::OriginalName("PROXY_VFS_LAYOUT_CUSTOM")] Custom = 5,
    [pbr::OriginalName("PROXY_VFS_LAYOUT_DIRECTORY")] Directory = 6,
    [pbr::OriginalName("PROXY_VFS_LAYOUT_MIRRORED")] Mirrored = 7,
  }

  /// <summary>
  /// The C# names drop the underscores and prefix of the original names, so
  /// PROXY_VFS_PRESET_DNX_HR_LB becomes DnxHrLb = 4. JSON written by Google.Protobuf carries the
  /// OriginalName form.
  /// </summary>
  public enum ProxyVfsPreset {
    [pbr::OriginalName("PROXY_VFS_PRESET_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("PROXY_VFS_PRESET_H265")] H265 = 1,
    [pbr::OriginalName("PROXY_VFS_PRESET_AV1")] Av1 = 2,
    [pbr::OriginalName("PROXY_VFS_PRESET_PRO_RES_PROXY")] ProResProxy = 3,
    [pbr::OriginalName("PROXY_VFS_PRESET_DNX_HR_LB")] DnxHrLb = 4,
  }

  /// <summary>
  /// Nfs = 1, Winfsp = 2 and Fskit = 3 are the only backends. Unspecified = 0 names none, so code
  /// choosing a backend needs its own branch for it.
  /// </summary>
  public enum VfsBackendType {
    [pbr::OriginalName("VFS_BACKEND_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("VFS_BACKEND_TYPE_NFS")] Nfs = 1,
    [pbr::OriginalName("VFS_BACKEND_TYPE_WINFSP")] Winfsp = 2,
    [pbr::OriginalName("VFS_BACKEND_TYPE_FSKIT")] Fskit = 3,
  }

  /// <summary>
  /// StoreUnusable is 6 here but 4 in VfsCacheRelocationFailure, so reason values from the two
  /// enums cannot be compared or cast as numbers.
  /// </summary>
  public enum VfsCacheHealthReason {
    [pbr::OriginalName("VFS_CACHE_HEALTH_REASON_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("VFS_CACHE_HEALTH_REASON_LOCATION_MISSING")] LocationMissing = 1,
    [pbr::OriginalName("VFS_CACHE_HEALTH_REASON_LOCATION_UNREACHABLE")] LocationUnreachable = 2,
    [pbr::OriginalName("VFS_CACHE_HEALTH_REASON_LOCATION_UNWRITABLE")] LocationUnwritable = 3,
    [pbr::OriginalName("VFS_CACHE_HEALTH_REASON_LOCATION_NOT_A_DIRECTORY")] LocationNotADirectory = 4,
    [pbr::OriginalName("VFS_CACHE_HEALTH_REASON_OUT_OF_SPACE")] OutOfSpace = 5,
    [pbr::OriginalName("VFS_CACHE_HEALTH_REASON_STORE_UNUSABLE")] StoreUnusable = 6,
    [pbr::OriginalName("VFS_CACHE_HEALTH_REASON_STORE_IN_USE")] StoreInUse = 7,
  }

  /// <summary>
  /// Healthy = 1 is the only member named as healthy. A test of state != Healthy is true for
  /// Suspended, Degraded, Disabled and also for the unset 0.
  /// </summary>
  public enum VfsCacheHealthState {
    [pbr::OriginalName("VFS_CACHE_HEALTH_STATE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("VFS_CACHE_HEALTH_STATE_HEALTHY")] Healthy = 1,
    [pbr::OriginalName("VFS_CACHE_HEALTH_STATE_SUSPENDED")] Suspended = 2,
    [pbr::OriginalName("VFS_CACHE_HEALTH_STATE_DEGRADED")] Degraded = 3,
    [pbr::OriginalName("VFS_CACHE_HEALTH_STATE_DISABLED")] Disabled = 4,
  }

  /// <summary>
  /// NotEnoughSpace = 1 and CopyFailed = 3 are distinct failures. Unspecified = 0 appears when no
  /// failure was set, so it should not be read as a failure kind.
  /// </summary>
  public enum VfsCacheRelocationFailure {
    [pbr::OriginalName("VFS_CACHE_RELOCATION_FAILURE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("VFS_CACHE_RELOCATION_FAILURE_NOT_ENOUGH_SPACE")] NotEnoughSpace = 1,
    [pbr::OriginalName("VFS_CACHE_RELOCATION_FAILURE_DESTINATION_UNUSABLE")] DestinationUnusable = 2,
    [pbr::OriginalName("VFS_CACHE_RELOCATION_FAILURE_COPY_FAILED")] CopyFailed = 3,
    [pbr::OriginalName("VFS_CACHE_RELOCATION_FAILURE_STORE_UNUSABLE")] StoreUnusable = 4,
  }

  /// <summary>
  /// Numbers follow declaration order from Idle = 1 to Failed = 6. Because Failed comes after Done
  /// = 5, a check such as state &gt;= Done matches both Done and Failed.
  /// </summary>
  public enum VfsCacheRelocationState {
    [pbr::OriginalName("VFS_CACHE_RELOCATION_STATE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("VFS_CACHE_RELOCATION_STATE_IDLE")] Idle = 1,
    [pbr::OriginalName("VFS_CACHE_RELOCATION_STATE_PREPARING")] Preparing = 2,
    [pbr::OriginalName("VFS_CACHE_RELOCATION_STATE_COPYING")] Copying = 3,
    [pbr::OriginalName("VFS_CACHE_RELOCATION_STATE_FINALIZING")] Finalizing = 4,
    [pbr::OriginalName("VFS_CACHE_RELOCATION_STATE_DONE")] Done = 5,
    [pbr::OriginalName("VFS_CACHE_RELOCATION_STATE_FAILED")] Failed = 6,
  }

  #endregion

}

#endregion Designer generated code
