using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Entity.Agent.V1;
using Google.Protobuf;
using Grpc.Core;
using Grpc.Core.Interceptors;
using Ixdalor.Core.Logging;
using Grpc.Net.Client;

namespace Ixdalor.Services;

/// <summary>
/// gRPC client for the helper's local named-pipe socket (<c>agent.v1</c>).
/// The generated stub runs over named-pipe channels created by
/// <see cref="NamedPipeConnectionFactory"/>.
/// </summary>
public sealed class HelperClient : IAsyncDisposable
{
    /// <summary>
    /// This category tags this class's log lines.
    /// </summary>
    private const string LogCategory = "HelperClient";

    private GrpcChannel? _channel;
    private AgentSocketService.AgentSocketServiceClient? _stub;

    /// <summary>
    /// Caller identity for consumer-registry calls, stable for the lifetime
    /// of this HelperClient.
    /// </summary>
    public string ClientId { get; } = Guid.NewGuid().ToString();

    /// <param name="pipeName">The pipe name (the broker's agent <c>SocketLocation.Name</c>).</param>
    public HelperClient(string pipeName)
    {
        PipeName = pipeName;
    }

    /// <summary>The helper's pipe name.</summary>
    public string PipeName { get; }

    /// <summary>True once the channel and stub have been created.</summary>
    public bool IsConnected => _stub is not null;

    /// <summary>
    /// Every RPC goes through this property. Until Connect has run, or after DisconnectAsync or
    /// DisposeAsync, it throws InvalidOperationException, so calls fail before reaching gRPC rather
    /// than with a null dereference.
    /// </summary>
    private AgentSocketService.AgentSocketServiceClient Stub =>
        _stub ?? throw new InvalidOperationException("HelperClient is not connected. Call Connect() first.");

    /// <summary>Opens the channel/stub. Idempotent re-connect (disposes first).</summary>
    public void Connect()
    {
        // Any existing channel is disposed and the stub cleared before the new one is built, so
        // calling Connect again replaces the connection instead of leaking the old channel.
        DisposeChannel();
        // The second argument is passed as null, and the factory's handling of it is not shown
        // here. The pipe name is the one fixed in the constructor, so a reconnect always targets
        // the same helper.
        var channel = NamedPipeConnectionFactory.Create(PipeName, null);
        _channel = channel;
        // In-process latency/error metrics around every RPC the app makes
        // against the helper socket.
        _stub = new AgentSocketService.AgentSocketServiceClient(
            channel.Intercept(new GrpcMetricsInterceptor()));
    }

    /// <summary>Tears the channel down (allows reconnection).</summary>
    public async Task DisconnectAsync()
    {
        if (_channel is not null)
        {
            try
            {
                // Shutdown can fail when the helper process has already gone away. That failure is
                // logged and swallowed so that DisposeChannel below still runs and the client can
                // reconnect.
                await _channel.ShutdownAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                IxdalorLog.Warn(LogCategory, $"Channel shutdown raised (continuing): {ex.Message}", nameof(DisconnectAsync));
            }
        }
        // This runs whether or not shutdown succeeded, and it also runs when no channel exists.
        // That makes DisconnectAsync safe to call repeatedly and from DisposeAsync.
        DisposeChannel();
    }

    /// <summary>Liveness/identity probe (Health).</summary>
    public async Task<HealthResponse> HealthAsync(TimeSpan? timeout = null, CancellationToken cancellationToken = default) =>
        await Stub.HealthAsync(new HealthRequest(),
            deadline: DateTime.UtcNow + (timeout ?? TimeSpan.FromSeconds(3)),
            cancellationToken: cancellationToken).ConfigureAwait(false);

    /// <summary>Current auth state.</summary>
    public async Task<AuthStateEvent> AuthStateAsync(CancellationToken cancellationToken = default) =>
        await Stub.AuthStateAsync(new AuthStateRequest(), cancellationToken: cancellationToken).ConfigureAwait(false);

    /// <summary>Runs a ManageAuth action.</summary>
    public async Task<ManageAuthResponse> ManageAuthAsync(AuthenticationAction action, CancellationToken cancellationToken = default) =>
        await Stub.ManageAuthAsync(new ManageAuthRequest { Action = action }, cancellationToken: cancellationToken).ConfigureAwait(false);

    /// <summary>
    /// Begin the browser sign-in through the helper (<c>BeginBrowserLogin</c>):
    /// passes the <paramref name="redirectUri"/> and <paramref name="intent"/>
    /// and returns the authorize URL to open in the system browser.
    /// </summary>
    public async Task<string> BeginBrowserLoginAsync(BrowserLoginIntent intent, string redirectUri, CancellationToken cancellationToken = default)
    {
        var response = await Stub.ManageAuthAsync(new ManageAuthRequest
        {
            Action = AuthenticationAction.BeginBrowserLogin,
            BeginBrowserLogin = new BeginBrowserLoginRequest
            {
                Intent = intent,
                RedirectUri = redirectUri
            }
        }, cancellationToken: cancellationToken).ConfigureAwait(false);
        // A response with no BeginBrowserLogin payload is treated as a failure. It is never
        // returned as a null or empty URL for the caller to open.
        return response.BeginBrowserLogin?.AuthorizeUrl
            ?? throw new InvalidOperationException("The helper began a browser login but returned no authorize URL.");
    }

    /// <summary>
    /// Hand the browser callback URL to the helper (<c>CompleteBrowserLogin</c>).
    /// </summary>
    public async Task CompleteBrowserLoginAsync(string callbackUrl, CancellationToken cancellationToken = default) =>
        await Stub.ManageAuthAsync(new ManageAuthRequest
        {
            Action = AuthenticationAction.CompleteBrowserLogin,
            CallbackUrl = callbackUrl
        }, cancellationToken: cancellationToken).ConfigureAwait(false);

    /// <summary>Logged-in user identity.</summary>
    public async Task<CurrentUserResponse> CurrentUserAsync(CancellationToken cancellationToken = default) =>
        await Stub.CurrentUserAsync(new CurrentUserRequest(), cancellationToken: cancellationToken).ConfigureAwait(false);

    /// <summary>The helper's local shared folder paths.</summary>
    public async Task<IReadOnlyList<string>> GetSharedFoldersAsync(CancellationToken cancellationToken = default)
    {
        var response = await Stub.GetSharedFoldersAsync(new GetSharedFoldersRequest(), cancellationToken: cancellationToken).ConfigureAwait(false);
        // This is the protobuf repeated field itself, exposed as a read-only list, and it is not a
        // copy.
        return response.Path;
    }

    /// <summary>Adds a local shared folder.</summary>
    public Task AddSharedFolderAsync(string path, CancellationToken cancellationToken = default) =>
        ManageSharedFoldersAsync(path, ManageSharedFoldersMethod.Add, cancellationToken);

    /// <summary>Removes a local shared folder.</summary>
    public Task RemoveSharedFolderAsync(string path, CancellationToken cancellationToken = default) =>
        ManageSharedFoldersAsync(path, ManageSharedFoldersMethod.Remove, cancellationToken);

    /// <summary>Repoints a shared folder to a new path.</summary>
    public async Task RelinkSharedFolderAsync(string fromPath, string toPath, CancellationToken cancellationToken = default) =>
        await Stub.RelinkSharedFolderAsync(new RelinkSharedFolderRequest
        {
            FromPath = fromPath,
            ToPath = toPath
        }, cancellationToken: cancellationToken).ConfigureAwait(false);

    /// <summary>
    /// Add and Remove share this request shape. Only one path is sent per call, although the
    /// request field is repeated.
    /// </summary>
    private async Task ManageSharedFoldersAsync(string path, ManageSharedFoldersMethod method, CancellationToken cancellationToken)
    {
        var request = new ManageSharedFoldersRequest { Method = method };
        request.Path.Add(path);
        await Stub.ManageSharedFoldersAsync(request, cancellationToken: cancellationToken).ConfigureAwait(false);
    }

    /// <summary>Thumbnail bytes for an SRI (empty = no thumbnail available).</summary>
    public async Task<byte[]> GetThumbnailAsync(string sri, uint width, CancellationToken cancellationToken = default)
    {
        // The format is always jpg. Width is passed through unchanged, and any limits on it are
        // the helper's business.
        var response = await Stub.GetThumbnailAsync(
            new GetThumbnailRequest { Sri = sri, Width = width, Format = "jpg" },
            cancellationToken: cancellationToken).ConfigureAwait(false);
        // An empty result means the helper has no thumbnail. It is returned as a zero-length
        // array, not null, so callers test Length rather than null.
        return response.Data.ToByteArray();
    }

    /// <summary>Preview image for an SRI, bounded by <paramref name="maxEdge"/>.</summary>
    public async Task<GetImageResponse> GetImageAsync(string sri, uint maxEdge, CancellationToken cancellationToken = default) =>
        await Stub.GetImageAsync(
            new GetImageRequest { Sri = sri, MaxEdge = maxEdge },
            cancellationToken: cancellationToken).ConfigureAwait(false);

    /// <summary>
    /// Adds or drops client subscriptions (peer ids). Returns the ids the
    /// helper rejected.
    /// </summary>
    public async Task<IReadOnlyList<string>> ManageSubscriptionsAsync(IEnumerable<string> agentIds, ManageSubscriptionsMethod method, CancellationToken cancellationToken = default)
    {
        // ClientId is fixed for the lifetime of this instance. Subscriptions made here therefore
        // belong to the same consumer that ServiceEvents registers, but a new HelperClient starts
        // out as a different consumer.
        var request = new ManageSubscriptionsRequest { ClientId = ClientId, Method = method };
        request.AgentIds.AddRange(agentIds);
        var response = await Stub.ManageSubscriptionsAsync(request, cancellationToken: cancellationToken).ConfigureAwait(false);
        // An empty list means every id was accepted. Ids not in this list are taken as applied.
        return response.Rejected;
    }

    /// <summary>
    /// Subscribes to helper service events. The call lives as long as the
    /// caller keeps iterating / holds it.
    /// </summary>
    public AsyncServerStreamingCall<ServiceEventsResponse> ServiceEvents(CancellationToken cancellationToken = default) =>
        Stub.ServiceEvents(new ServiceEventsRequest { ClientId = ClientId }, cancellationToken: cancellationToken);

    /// <summary>Streams a link/file upload transfer.</summary>
    public AsyncServerStreamingCall<UploadLinkFileResponse> UploadLinkFile(string transferTicket, string sourcePath, CancellationToken cancellationToken = default) =>
        Stub.UploadLinkFile(new UploadLinkFileRequest { TransferTicket = transferTicket, SourcePath = sourcePath }, cancellationToken: cancellationToken);

    /// <summary>Streams a link/file download transfer.</summary>
    public AsyncServerStreamingCall<DownloadLinkFileResponse> DownloadLinkFile(string transferTicket, string destinationPath, bool resume, CancellationToken cancellationToken = default) =>
        Stub.DownloadLinkFile(new DownloadLinkFileRequest { TransferTicket = transferTicket, DestinationPath = destinationPath, Resume = resume }, cancellationToken: cancellationToken);

    /// <summary>Sends one analytics event to the helper.</summary>
    /// <returns>Whether the helper accepted the event.</returns>
    public async Task<bool> TrackEventAsync(string eventType, string deviceId, IReadOnlyDictionary<string, string> properties, CancellationToken cancellationToken = default)
    {
        var request = new TrackEventRequest { EventType = eventType, DeviceId = deviceId };
        // A later entry with the same key overwrites an earlier one, so each key ends up with
        // exactly one value. An empty dictionary sends an event with no properties.
        foreach (var (key, value) in properties)
        {
            request.Properties[key] = value;
        }
        // The 5-second deadline is applied on top of the caller's token, so an unresponsive helper
        // cannot stall analytics indefinitely. When the deadline expires the call throws
        // RpcException with DeadlineExceeded; it does not return false.
        var response = await Stub.TrackEventAsync(request,
            deadline: DateTime.UtcNow + TimeSpan.FromSeconds(5),
            cancellationToken: cancellationToken).ConfigureAwait(false);
        return response.Accepted;
    }

    /// <summary>Asks the helper to shut down.</summary>
    public async Task<ShutdownResponse> ShutdownAsync(CancellationToken cancellationToken = default) =>
        await Stub.ShutdownAsync(new ShutdownRequest(), cancellationToken: cancellationToken).ConfigureAwait(false);

    /// <summary>Toggle the helper's firewall rules (adds them, or removes them when disabled).</summary>
    public async Task<ApplyFirewallRulesResponse> SetFirewallEnabledAsync(bool enabled, CancellationToken cancellationToken = default) =>
        await Stub.ApplyFirewallRulesAsync(new ApplyFirewallRulesRequest { Remove = !enabled }, cancellationToken: cancellationToken).ConfigureAwait(false);

    /// <summary>Reads the helper's keep-awake / auto-launch / auto-update / auto-select / transfer-limit state.</summary>
    public async Task<CurrentSettings> GetCurrentSettingsAsync(CancellationToken cancellationToken = default)
    {
        var response = await Stub.GetCurrentSettingsAsync(new GetCurrentSettingsRequest(), cancellationToken: cancellationToken).ConfigureAwait(false);
        return response.CurrentSettings;
    }

    /// <summary>Toggles the helper's keep-awake setting; returns the updated settings.</summary>
    public Task<CurrentSettings> SetKeepAwakeAsync(bool value, CancellationToken cancellationToken = default) =>
        ChangeSettingAsync(new ChangeSettingRequest { KeepAwake = value }, cancellationToken);

    /// <summary>Toggles the helper's auto-launch (start at login); returns the updated settings.</summary>
    public Task<CurrentSettings> SetAutoLaunchAsync(bool value, CancellationToken cancellationToken = default) =>
        ChangeSettingAsync(new ChangeSettingRequest { AutoLaunch = value }, cancellationToken);

    /// <summary>Toggles the helper's auto-update setting; returns the updated settings.</summary>
    public Task<CurrentSettings> SetAutoUpdateAsync(bool value, CancellationToken cancellationToken = default) =>
        ChangeSettingAsync(new ChangeSettingRequest { AutoUpdate = value }, cancellationToken);

    /// <summary>Sets the helper's auto-select toggles; returns the updated settings.</summary>
    public Task<CurrentSettings> SetAutoSelectTogglesAsync(AutoSelectToggles toggles, CancellationToken cancellationToken = default) =>
        ChangeSettingAsync(new ChangeSettingRequest { AutoSelectToggles = toggles }, cancellationToken);

    /// <summary>Sets the helper's transfer bandwidth limits; returns the updated settings.</summary>
    public Task<CurrentSettings> SetTransferLimitsAsync(TransferBandwidthLimits limits, CancellationToken cancellationToken = default) =>
        ChangeSettingAsync(new ChangeSettingRequest { TransferLimits = limits }, cancellationToken);

    private async Task<CurrentSettings> ChangeSettingAsync(ChangeSettingRequest request, CancellationToken cancellationToken)
    {
        var response = await Stub.ChangeSettingAsync(request, cancellationToken: cancellationToken).ConfigureAwait(false);
        return response.CurrentSettings;
    }

    /// <summary>Toggles the VFS and returns the updated settings.</summary>
    public Task<CurrentSettings> SetVfsEnabledAsync(bool value, CancellationToken cancellationToken = default) =>
        ManageVfsThenReadAsync(new ManageVfsRequest { SetEnabled = new SetVfsEnabledAction { Enabled = value } }, cancellationToken);

    /// <summary>Updates the VFS mount path and returns the updated settings.</summary>
    public Task<CurrentSettings> SetVfsMountPathAsync(string mountPath, CancellationToken cancellationToken = default) =>
        ManageVfsThenReadAsync(new ManageVfsRequest { SetMountPath = new SetMountPathAction { MountPath = mountPath } }, cancellationToken);

    /// <summary>Reads the live VFS state.</summary>
    public async Task<VfsStatus> GetVfsStatusAsync(CancellationToken cancellationToken = default)
    {
        var response = await Stub.ManageVfsAsync(
            new ManageVfsRequest { Status = new VfsStatusAction() },
            cancellationToken: cancellationToken).ConfigureAwait(false);
        // GetVfsStatusAsync assumes the response carries a Status result. If it carries a
        // different result case, this access fails and nothing is returned.
        return response.Status.Status;
    }

    /// <summary>
    /// Turns the VFS cache on or off, then returns the settings as re-read from the helper.
    /// </summary>
    public Task<CurrentSettings> SetVfsCacheEnabledAsync(bool value, CancellationToken cancellationToken = default) =>
        ManageVfsThenReadAsync(new ManageVfsRequest { SetCacheEnabled = new SetVfsCacheEnabledAction { Enabled = value } }, cancellationToken);

    /// <summary>
    /// The size is given in whole gigabytes, and values below 1 GB cannot be expressed. The new
    /// settings are read back after the change.
    /// </summary>
    public Task<CurrentSettings> SetVfsCacheSizeGbAsync(uint sizeGb, CancellationToken cancellationToken = default) =>
        ManageVfsThenReadAsync(new ManageVfsRequest { SetCacheSizeGb = new SetVfsCacheSizeGbAction { SizeGb = sizeGb } }, cancellationToken);

    /// <summary>
    /// Moves the VFS cache to the given path and returns the settings as re-read from the helper.
    /// </summary>
    public Task<CurrentSettings> SetVfsCachePathAsync(string path, CancellationToken cancellationToken = default) =>
        ManageVfsThenReadAsync(new ManageVfsRequest { SetCachePath = new SetVfsCachePathAction { Path = path } }, cancellationToken);

    /// <summary>Reads what abandoning the current cache path would involve.</summary>
    public async Task<DescribeVfsCacheAbandonResult?> DescribeVfsCacheAbandonAsync(CancellationToken cancellationToken = default)
    {
        var response = await Stub.ManageVfsAsync(
            new ManageVfsRequest { DescribeCacheAbandon = new DescribeVfsCacheAbandonAction() },
            cancellationToken: cancellationToken).ConfigureAwait(false);
        // This is null when the helper answered with a different result case, and the nullable
        // return type passes that on to the caller.
        return response.DescribeCacheAbandon;
    }

    /// <summary>
    /// Abandons the cache at the given path and then reads the settings back.
    /// DescribeVfsCacheAbandonAsync shows what this would involve beforehand.
    /// </summary>
    public Task<CurrentSettings> AbandonVfsCachePathAsync(string path, CancellationToken cancellationToken = default) =>
        ManageVfsThenReadAsync(new ManageVfsRequest { AbandonCachePath = new AbandonVfsCachePathAction { Path = path } }, cancellationToken);

    /// <summary>
    /// The result of this action is discarded. Only failure, raised as RpcException, reaches the
    /// caller.
    /// </summary>
    public async Task ReviewVfsCacheHealthAsync(CancellationToken cancellationToken = default) =>
        await Stub.ManageVfsAsync(new ManageVfsRequest { ReviewCacheHealth = new ReviewVfsCacheHealthAction() }, cancellationToken: cancellationToken).ConfigureAwait(false);

    /// <summary>
    /// Clears the VFS cache. The response is not inspected, so success means only that the RPC did
    /// not throw.
    /// </summary>
    public async Task ClearVfsCacheAsync(CancellationToken cancellationToken = default) =>
        await Stub.ManageVfsAsync(new ManageVfsRequest { ClearCache = new ClearVfsCacheAction() }, cancellationToken: cancellationToken).ConfigureAwait(false);

    /// <summary>
    /// Clears the pinned files. As with the calls above, the response is not inspected.
    /// </summary>
    public async Task ClearVfsPinnedFilesAsync(CancellationToken cancellationToken = default) =>
        await Stub.ManageVfsAsync(new ManageVfsRequest { ClearPinnedFiles = new ClearPinnedFilesAction() }, cancellationToken: cancellationToken).ConfigureAwait(false);

    /// <summary>Reads the default proxy layout.</summary>
    public async Task<ProxyVfsLayout> GetDefaultProxyLayoutAsync(CancellationToken cancellationToken = default)
    {
        var response = await Stub.ManageProxiesAsync(
            new ManageProxiesRequest { GetDefaultLayout = new GetDefaultProxyLayoutVfsAction() },
            cancellationToken: cancellationToken).ConfigureAwait(false);
        // The code assumes the response is the GetDefaultLayout result. Another result case would
        // leave this null and make the dereference throw.
        return response.GetDefaultLayout.Layout;
    }

    /// <summary>
    /// Sets the default proxy layout. The response is discarded, and IsProxyUnsupported identifies
    /// a helper that lacks this method.
    /// </summary>
    public async Task SetDefaultProxyLayoutAsync(ProxyVfsLayout layout, CancellationToken cancellationToken = default) =>
        await Stub.ManageProxiesAsync(new ManageProxiesRequest { SetDefaultLayout = new SetDefaultProxyLayoutVfsAction { Layout = layout } }, cancellationToken: cancellationToken).ConfigureAwait(false);

    /// <summary>Reads the proxy state of one file or container by SRI; <paramref name="includeInProgress"/> also lists the files under a container.</summary>
    public async Task<ProxyStatusVfsResult> GetProxyStatusAsync(string sri, bool includeInProgress, CancellationToken cancellationToken = default)
    {
        var response = await Stub.ManageProxiesAsync(
            new ManageProxiesRequest { Status = new ProxyStatusVfsAction { Sri = sri, IncludeFiles = includeInProgress } },
            cancellationToken: cancellationToken).ConfigureAwait(false);
        return response.Status;
    }

    /// <summary>The named proxy layouts.</summary>
    public async Task<ListProxyLayoutsVfsResult> ListProxyLayoutsAsync(CancellationToken cancellationToken = default)
    {
        var response = await Stub.ManageProxiesAsync(
            new ManageProxiesRequest { ListLayouts = new ListProxyLayoutsVfsAction() },
            cancellationToken: cancellationToken).ConfigureAwait(false);
        return response.ListLayouts;
    }

    /// <summary>Reads the proxy jobs within one file or container.</summary>
    public async Task<IReadOnlyList<ProxyStatusVfsResult>> GetProxyJobsWithinAsync(string sri, CancellationToken cancellationToken = default)
    {
        var response = await Stub.ManageProxiesAsync(
            new ManageProxiesRequest { JobsWithin = new ProxyJobsWithinVfsAction { Sri = sri } },
            cancellationToken: cancellationToken).ConfigureAwait(false);
        // Like GetDefaultLayout above, this assumes the JobsWithin result case.
        return response.JobsWithin.Jobs;
    }

    /// <summary>
    /// Sends the setup notice with its codec requirements and requester details. The requirements
    /// are copied into the request before the single RPC is made.
    /// </summary>
    public async Task NotifySetupAsync(string sri, IEnumerable<CodecRequirementVfs> requirements, string requesterName, string requesterComputerName, CancellationToken cancellationToken = default)
    {
        var action = new NotifySetupVfsAction
        {
            Sri = sri,
            RequesterName = requesterName,
            RequesterComputerName = requesterComputerName
        };
        action.Requirements.AddRange(requirements);
        await Stub.ManageProxiesAsync(new ManageProxiesRequest { NotifySetup = action }, cancellationToken: cancellationToken).ConfigureAwait(false);
    }

    /// <summary>Lists the proxied items (30-second deadline).</summary>
    public async Task<ListProxiedVfsResult> ListProxiedAsync(CancellationToken cancellationToken = default)
    {
        // Listing is given 30 seconds, which is longer than the other deadlines here, and the
        // caller's token can still cancel it sooner.
        var response = await Stub.ManageProxiesAsync(
            new ManageProxiesRequest { List = new ListProxiedVfsAction() },
            deadline: DateTime.UtcNow + TimeSpan.FromSeconds(30),
            cancellationToken: cancellationToken).ConfigureAwait(false);
        return response.List;
    }

    /// <summary>
    /// True when a proxy-management RPC failed because the helper does not
    /// implement the method (<see cref="StatusCode.Unimplemented"/>).
    /// </summary>
    public static bool IsProxyUnsupported(Exception error) =>
        error is RpcException { StatusCode: StatusCode.Unimplemented };

    /// <summary>
    /// The ManageVfs response is ignored. Settings are re-read with a second RPC, so the returned
    /// value reflects the helper's state after the change, which may include changes from other
    /// clients. If the first call fails, the second one is never made.
    /// </summary>
    private async Task<CurrentSettings> ManageVfsThenReadAsync(ManageVfsRequest request, CancellationToken cancellationToken)
    {
        await Stub.ManageVfsAsync(request, cancellationToken: cancellationToken).ConfigureAwait(false);
        return await GetCurrentSettingsAsync(cancellationToken).ConfigureAwait(false);
    }

    /// <summary>The latest speed test result.</summary>
    public async Task<GetSpeedTestResponse> GetSpeedTestAsync(CancellationToken cancellationToken = default) =>
        await Stub.GetSpeedTestAsync(new GetSpeedTestRequest(), cancellationToken: cancellationToken).ConfigureAwait(false);

    /// <summary>Kicks a fresh speed test.</summary>
    public async Task RefreshSpeedTestAsync(CancellationToken cancellationToken = default) =>
        await Stub.RefreshSpeedTestAsync(new RefreshSpeedTestRequest(), cancellationToken: cancellationToken).ConfigureAwait(false);

    /// <summary>The helper's per-connection table for the given devices.</summary>
    public async Task<IReadOnlyList<DeviceConnectionSnapshot>> DeviceConnectionsSnapshotAsync(IEnumerable<string> nodeIds, string localDisplayName, IReadOnlyDictionary<string, string> peerDisplayNames, bool probeIdle = false, CancellationToken cancellationToken = default)
    {
        // Node ids and display names travel separately. A peer name whose id is not in nodeIds is
        // still sent.
        var request = new DeviceConnectionsSnapshotRequest { LocalDisplayName = localDisplayName, ProbeIdle = probeIdle };
        request.NodeIds.AddRange(nodeIds);
        foreach (var (id, name) in peerDisplayNames)
        {
            request.PeerDisplayNames[id] = name;
        }
        // A 5-second deadline applies. When probeIdle is true the helper is asked to probe idle
        // connections as well.
        var response = await Stub.DeviceConnectionsSnapshotAsync(request,
            deadline: DateTime.UtcNow + TimeSpan.FromSeconds(5), cancellationToken: cancellationToken).ConfigureAwait(false);
        // ToList copies the devices out of the protobuf response into a fresh list.
        return response.Devices.ToList();
    }

    /// <summary>Live per-connection updates for one device; dispose the call to stop watching.</summary>
    public AsyncServerStreamingCall<DeviceConnectionUpdate> ObserveDeviceConnection(string nodeId, string localDisplayName, string peerDisplayName, CancellationToken cancellationToken = default) =>
        Stub.ObserveDeviceConnection(new ObserveDeviceConnectionRequest { NodeId = nodeId, LocalDisplayName = localDisplayName, PeerDisplayName = peerDisplayName }, cancellationToken: cancellationToken);

    /// <summary>Starts the GraphQL capture window; returns the resulting status.</summary>
    public Task<GraphqlCaptureStatus> StartGraphqlCaptureAsync(ulong durationSecs, CancellationToken cancellationToken = default) =>
        GraphqlCaptureStatusAsync(new ManageGraphqlCaptureRequest { Start = new StartGraphqlCaptureAction { DurationSecs = durationSecs } }, cancellationToken);

    /// <summary>Stops the capture window; returns the resulting status.</summary>
    public Task<GraphqlCaptureStatus> StopGraphqlCaptureAsync(CancellationToken cancellationToken = default) =>
        GraphqlCaptureStatusAsync(new ManageGraphqlCaptureRequest { Stop = new StopGraphqlCaptureAction() }, cancellationToken);

    /// <summary>Reads the capture state.</summary>
    public Task<GraphqlCaptureStatus> GetGraphqlCaptureStatusAsync(CancellationToken cancellationToken = default) =>
        GraphqlCaptureStatusAsync(new ManageGraphqlCaptureRequest { Status = new GraphqlCaptureStatusAction() }, cancellationToken);

    /// <summary>Asks the helper for the captured HAR.</summary>
    public async Task<GraphqlCaptureHar> ExportGraphqlCaptureHarAsync(CancellationToken cancellationToken = default)
    {
        var response = await Stub.ManageGraphqlCaptureAsync(
            new ManageGraphqlCaptureRequest { ExportHar = new ExportGraphqlCaptureHarAction() },
            cancellationToken: cancellationToken).ConfigureAwait(false);
        // A response of any case other than Har throws, and the case actually received is named in
        // the message to aid diagnosis.
        return response.Har ?? throw new InvalidOperationException(
            $"ManageGraphqlCapture(export_har) answered with {response.ResultCase}.");
    }

    private async Task<GraphqlCaptureStatus> GraphqlCaptureStatusAsync(ManageGraphqlCaptureRequest request, CancellationToken cancellationToken)
    {
        var response = await Stub.ManageGraphqlCaptureAsync(request, cancellationToken: cancellationToken).ConfigureAwait(false);
        // Start, Stop and Status all expect a Status result. The exception message names both the
        // action sent and the result case that came back.
        return response.Status ?? throw new InvalidOperationException(
            $"ManageGraphqlCapture({request.ActionCase}) answered with {response.ResultCase}.");
    }

    /// <summary>Pushes this computer's capture export through the helper.</summary>
    /// <returns>Whether the helper accepted the export.</returns>
    public async Task<bool> PushGraphqlCaptureAsync(PushGraphqlCaptureRequest request, CancellationToken cancellationToken = default)
    {
        var response = await Stub.PushGraphqlCaptureAsync(request, cancellationToken: cancellationToken).ConfigureAwait(false);
        return response.Accepted;
    }

    /// <summary>
    /// Disposal is the same as DisconnectAsync. The instance can still be reconnected afterwards
    /// with Connect, since nothing marks it as disposed.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        await DisconnectAsync().ConfigureAwait(false);
    }

    private void DisposeChannel()
    {
        // The stub is cleared before the channel is disposed, so IsConnected turns false and Stub
        // refuses new calls before the channel goes away.
        _stub = null;
        _channel?.Dispose();
        _channel = null;
    }
}
