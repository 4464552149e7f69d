/*
 * Enums shared by the model layer for device connection state and health, load phases, sorting,
 * entry kinds and proxy roles.
 */
namespace Ixdalor.Core.Models;

public enum BundleAssetKind { None, Rdc }

public enum DeviceConnectionHealth { Unknown, Checking, Ok, Degraded, Blocked }

public enum DeviceConnectionState
{
    Unknown,
    NotConnected,
    Connecting,
    Relay,
    DirectLan,
    DirectWan,
    ConnectionLost,
    Unreachable,
}

public enum DragPermission { None, InternalOnly, Full }

/// <summary>
/// Directory is 0 here, but Unspecified is 0 in Ixdalor.GraphQL.EntryType, so converting between
/// the two needs a name mapping, not a numeric cast.
/// </summary>
public enum EntryType { Directory, Image, Video, Audio, Unspecified }

public enum LoadPhase { Idle, Loading, Refetching, Success, Failure }

public enum ProxyRole { SyntheticDirectory, EncodingDirectory, ReadyProxy, PendingProxy, InPlaceSubstitute }

public enum SortField { Name, DateModified, Size, Kind }

public enum SortOrder { Ascending, Descending }

public enum VfsFailureAction { OpenSettings, RestartConnection }
