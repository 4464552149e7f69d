/*
 * Contract for downloading a link's file to a path, with resume and progress callbacks.
 */
using Ixdalor.Features.ReceivePage;

namespace Ixdalor.Features.ReceivePage;

public interface ILinkFileDownloader
{
    Task DownloadAsync(string transferTicket, string destinationPath, bool resume,
        Action<string> onStarted, Action<ulong, ulong> onProgress, CancellationToken ct);
}
