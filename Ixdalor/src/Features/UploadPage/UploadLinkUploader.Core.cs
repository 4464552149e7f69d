/*
 * Contract for uploading a local file under a transfer ticket with progress callbacks, plus the
 * states of an upload row.
 */
using Ixdalor.Features.UploadPage;
namespace Ixdalor.Features.UploadPage;

public interface IUploadLinkUploader
{
    Task UploadAsync(string transferTicket, string sourcePath,
        Action<ulong, ulong> onProgress, CancellationToken ct);
}

public enum UploadRowState { Waiting, Uploading, Done, Failed }
