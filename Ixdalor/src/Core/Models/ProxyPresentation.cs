using Entity.Agent.V1;

using Google.Protobuf;

using ProxyListing.V1;

namespace Ixdalor.Core.Models;

/// <summary>
/// How a proxy is presented and how its listings, transfers and permissions
/// are settled — each decided by the native library over the shared wire.
/// </summary>
public static class ProxyPresentation
{
    /// <returns>The presentation wire and the native's exact bytes of 
    /// it, or null if the native call failed.</returns>
    public static (ProxyPresentationVfsResult? result, ByteString blob)? Present(
        ProxyPresentationVfsRequest request)
    {
        // Sizes the answer with a first call that has no buffer, then fills a buffer of exactly
        // that size. The request is serialized again for each call, so one call here means two
        // native round trips.
        var bytes = NativeProxyPresentation.Read(request.ToByteArray(),
            NativeProxyPresentation.ixdalor_proxy_present);
        // A null here covers a failed first call, a failed second call, and a second answer larger
        // than the first reported size.
        if (bytes is null)
        {
            return null;
        }
        
        // The exact on-wire bytes, wrapped without a copy.
        var blob = UnsafeByteOperations.UnsafeWrap(bytes);
        // The parsed result and the blob share one buffer. Since the wrap makes no copy, the bytes
        // must not be changed once they are returned.
        return (ProxyPresentationVfsResult.Parser.ParseFrom(blob), blob);
    }

    /// <returns>The query wire, or null if the native call failed.</returns>
    public static ProxyLayoutQueryVfsResult? LayoutQuery(
        ProxyLayoutQueryVfsRequest request)
    {
        var bytes = NativeProxyPresentation.Read(request.ToByteArray(),
            NativeProxyPresentation.ixdalor_proxy_layout_query);
        // A zero-length answer counts as failure, so an empty message never gets this far.
        // Malformed bytes make ParseFrom throw rather than return null.
        return bytes is null ? null : ProxyLayoutQueryVfsResult.Parser.ParseFrom(bytes);
    }

    /// <returns>The mirrors-reaching wire, or null if the native call failed.</returns>
    public static ProxyMirrorsReachingResult? MirrorsReaching(
        ProxyMirrorsReachingRequest request)
    {
        var bytes = NativeProxyPresentation.Read(request.ToByteArray(),
            NativeProxyPresentation.ixdalor_proxy_mirrors_reaching);
        return bytes is null ? null : ProxyMirrorsReachingResult.Parser.ParseFrom(bytes);
    }

    /// <returns>The merged listing wire, or null if the native call
    /// failed.</returns>
    public static ProxyListingMergeResult? MergeListing(
        ProxyListingMergeRequest request)
    {
        // The merge result comes only from the native side. An empty listing still comes back as a
        // non-empty answer, because zero bytes is reserved for failure.
        var bytes = NativeProxyPresentation.Read(request.ToByteArray(),
            NativeProxyPresentation.ixdalor_proxy_merge_listing);
        return bytes is null ? null : ProxyListingMergeResult.Parser.ParseFrom(bytes);
    }

    /// <returns>The transfer sources wire, or null if the native call failed.</returns>
    public static ProxyTransferSourcesResult? TransferSources(
        ProxyTransferSourcesRequest request)
    {
        var bytes = NativeProxyPresentation.Read(request.ToByteArray(),
            NativeProxyPresentation.ixdalor_proxy_transfer_sources);
        return bytes is null ? null : ProxyTransferSourcesResult.Parser.ParseFrom(bytes);
    }

    /// <returns>The status-present wire, or null if the native call failed.</returns>
    public static ProxyStatusPresentResult? StatusPresent(
        ProxyStatusPresentRequest request)
    {
        var bytes = NativeProxyPresentation.Read(request.ToByteArray(),
            NativeProxyPresentation.ixdalor_proxy_status_present);
        return bytes is null ? null : ProxyStatusPresentResult.Parser.ParseFrom(bytes);
    }

    /// <returns>The invented-folder wire, or null if the native call failed.</returns>
    public static ProxyInventedFolderResult? InventedFolder(
        ProxyInventedFolderRequest request)
    {
        var bytes = NativeProxyPresentation.Read(request.ToByteArray(),
            NativeProxyPresentation.ixdalor_proxy_invented_folder);
        return bytes is null ? null : ProxyInventedFolderResult.Parser.ParseFrom(bytes);
    }

    /// <returns>The inherited permissions wire, or null if the native call
    /// failed.</returns>
    public static ProxyInheritedPermissionsResult? InheritedPermissions(
        ProxyInheritedPermissionsRequest request)
    {
        var bytes = NativeProxyPresentation.Read(request.ToByteArray(),
            NativeProxyPresentation.ixdalor_proxy_inherited_permissions);
        // This is the same contract as the other calls: null only on native failure, and parse
        // errors are thrown to the caller.
        return bytes is null ? null
            : ProxyInheritedPermissionsResult.Parser.ParseFrom(bytes);
    }

    /// <returns>The transfer-asking wire, or null if the native call failed.</returns>
    public static ProxyTransferAskingResult? TransferAsking(
        ProxyTransferAskingRequest request)
    {
        var bytes = NativeProxyPresentation.Read(request.ToByteArray(),
            NativeProxyPresentation.ixdalor_proxy_transfer_asking);
        return bytes is null ? null : ProxyTransferAskingResult.Parser.ParseFrom(bytes);
    }
}
