using Grpc.Core;
using Ixdalor.Services;

namespace Ixdalor.Features.ReceivePage;

/// <summary>
/// A link shared with the user, flattened for the receive page. A link is either a download link or a review link on
/// a single file or on a folder.
///
/// <see cref="Target"/> carries where the link's destination stands: reachable, its computer offline, or nothing
/// found behind it any more. A password-protected reachable link is <see cref="PasswordRequired"/>.
/// <see cref="Screen"/> and <see cref="State"/> are the presentation's derived views of that. A sealed record of
/// scalars: value equality, <c>with</c>.
/// </summary>
public sealed record ReceivedLink(
    Guid Id,
    ReceivedLink.Kind LinkKind,
    string Name,
    string? CreatorName,
    string ComputerName,
    DateTimeOffset? ExpiresAt,
    bool IsRemoved,
    bool PasswordRequired,
    ReceivedLink.Destination Target,
    bool? HoldsOneFile,
    string? CreatorPictureUrl = null,
    bool CanDownload = true,
    bool CanComment = false)
{
    /// <summary>Whether the link is a download link or a review link.</summary>
    public enum Kind
    {
        /// <summary>A download link, fetched through the helper.</summary>
        Download,

        /// <summary>A review link.</summary>
        Review,
    }

    /// <summary>Where the link's destination stands: reachable, its computer offline, or nothing found behind it.</summary>
    public enum Destination
    {
        Reachable,
        ComputerOffline,
        NotFound,
    }

    /// <summary>Which presentation this link draws.</summary>
    public ReceiveScreen Screen =>
        LinkKind == Kind.Download ? ReceiveScreen.Download :
        HoldsOneFile == true ? ReceiveScreen.SingleAssetReview :
        ReceiveScreen.FolderReview;

    /// <summary>
    /// What the link is, seen from today: gone beyond reach (removed, or pointing at something that is not there
    /// anymore), past its expiry, the computer that holds it offline, locked behind a password, or live. Expiry is
    /// checked before the destination — a link past its time reads as <see cref="ReceiveState.Expired"/> whatever
    /// its destination.
    /// </summary>
    public ReceiveState State(DateTimeOffset now)
    {
        // Removal wins over everything, even an unexpired or offline link, so a removed link
        // always reads as Gone.
        if (IsRemoved) { return ReceiveState.Gone; }
        // The bound is inclusive: a link expiring at 10:00 is already Expired when now is 10:00. A
        // null ExpiresAt never expires.
        if (ExpiresAt is { } expiresAt && expiresAt <= now) { return ReceiveState.Expired; }
        // The password only matters once the destination is reachable; an offline or not-found
        // link never reads as Locked.
        return Target switch
        {
            Destination.ComputerOffline => ReceiveState.ComputerOffline,
            Destination.NotFound => ReceiveState.Gone,
            _ => PasswordRequired ? ReceiveState.PasswordRequired : ReceiveState.Ready,
        };
    }
}

/// <summary>Fetches a link download through the Ixdalor helper — the receive page's <c>ILinkFileDownloader</c>.</summary>
public sealed class HelperLinkDownloader : ILinkFileDownloader
{
    private readonly HelperClient _client;

    public HelperLinkDownloader(HelperClient client) => _client = client;

    public async Task DownloadAsync(
        string transferTicket,
        string destinationPath,
        bool resume,
        Action<string> onStarted,
        Action<ulong, ulong> onProgress,
        CancellationToken ct)
    {
        // Disposing the call at the end of the method releases the stream whether the download
        // ends, fails or is cancelled.
        using var call = _client.DownloadLinkFile(transferTicket, destinationPath, resume, ct);
        string? failure = null;
        var ended = false;
        // The helper reports the outcome in the stream; a stream that closes with neither Done nor
        // Error leaves ended false and is treated as a failure below, not as success.
        await foreach (var response in call.ResponseStream.ReadAllAsync(ct).ConfigureAwait(false))
        {
            switch (response.EventCase)
            {
                case Entity.Agent.V1.DownloadLinkFileResponse.EventOneofCase.Started:
                    onStarted(response.Started.DestinationPath);
                    break;
                case Entity.Agent.V1.DownloadLinkFileResponse.EventOneofCase.Progress:
                    onProgress(response.Progress.BytesReceived, response.Progress.BytesTotal);
                    break;
                case Entity.Agent.V1.DownloadLinkFileResponse.EventOneofCase.Done:
                    ended = true;
                    break;
                // An Error event does not break the loop: later events are still read, and a later
                // Error replaces the stored message.
                case Entity.Agent.V1.DownloadLinkFileResponse.EventOneofCase.Error:
                    ended = true;
                    failure = response.Error.Message;
                    break;
            }
        }

        // The helper's failure is thrown before the missing-end check, so an Error always surfaces
        // as LinkFileDownloadException carrying the helper's message.
        if (failure is not null) { throw new LinkFileDownloadException(failure); }
        if (!ended)
        {
            throw new InvalidOperationException(
                "The download ended unexpectedly. Check that the Ixdalor helper is running and try again.");
        }
    }
}

/// <summary>A link file download failed — carries the helper's own failure reason for the UI to show.</summary>
public sealed class LinkFileDownloadException : Exception
{
    public LinkFileDownloadException(string message)
        : base(message)
    {
    }
}
