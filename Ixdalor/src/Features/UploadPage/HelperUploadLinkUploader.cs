/*
 * Streams a file upload through the helper client and turns the stream's events into caller
 * progress callbacks and a single outcome. Only once the stream is fully read is the last recorded
 * failure, if any, thrown as an InvalidOperationException.
 */
using Grpc.Core;
using Ixdalor.Services;

namespace Ixdalor.Features.UploadPage;

/// The one program that opens a helper connection and reads its upload to the end, so every
/// upload finishes in the channel's words, with the failure reporting kept in one place.
public sealed class HelperUploadLinkUploader : IUploadLinkUploader
{
    private readonly HelperClient _client;

    public HelperUploadLinkUploader(HelperClient client) => _client = client;

    public async Task UploadAsync(
        string transferTicket,
        string sourcePath,
        Action<ulong, ulong> onProgress,
        CancellationToken ct)
    {
        using AsyncServerStreamingCall<Entity.Agent.V1.UploadLinkFileResponse> call = _client.UploadLinkFile(transferTicket, sourcePath, ct);
        // Starts as a failure, so a stream that closes without any done or error event still
        // throws.
        string? failure = "The upload ended unexpectedly. Check that the Ixdalor helper is running and try again.";
        await foreach (Entity.Agent.V1.UploadLinkFileResponse response in call.ResponseStream.ReadAllAsync(ct).ConfigureAwait(false))
        {
            switch (response.EventCase)
            {
                case Entity.Agent.V1.UploadLinkFileResponse.EventOneofCase.Progress:
                    onProgress(response.Progress.BytesSent, response.Progress.BytesTotal);
                    break;
                // Done and error overwrite each other, so whichever arrives last decides the
                // outcome.
                case Entity.Agent.V1.UploadLinkFileResponse.EventOneofCase.Done:
                    failure = null;
                    break;
                case Entity.Agent.V1.UploadLinkFileResponse.EventOneofCase.Error:
                    failure = response.Error.Message;
                    break;
            }
        }

        if (failure != null)
        {
            throw new InvalidOperationException(failure);
        }
    }
}
