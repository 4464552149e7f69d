using Ixdalor.Core.Logging;
using Ixdalor.Features.ReceivePage;
using Ixdalor.Features.UploadPage;

namespace Ixdalor.Features.RecentLinks;

/// <summary>
/// Reads whether recent links still open, from the server's GraphQL API.
/// </summary>
public sealed class GraphQLRecentLinkAvailabilityReader : IRecentLinkAvailabilityReader
{
    private const string LogCategory = "RecentLinks";

    private readonly UploadLinkGraphQL _graphQL;

    public GraphQLRecentLinkAvailabilityReader(UploadLinkGraphQL graphQL)
    {
        _graphQL = graphQL;
    }

    /// <summary>
    /// <c>null</c> when the server did not say one way or the other, which is not a
    /// fact about the link and so changes nothing.
    /// </summary>
    /// <remarks>
    /// A link the server reports as not found reads as <c>Gone</c>.
    /// </remarks>
    public async Task<RecentLink.Availability?> ReadAsync(RecentLink link, DateTimeOffset now)
    {
        try
        {
            // Upload links are read through their own query; every other kind goes through the
            // received-link query.
            if (link.LinkKind == RecentLink.Kind.Upload)
            {
                var info = await _graphQL.FetchLinkAsync(link.Id);
                return RecentLink.FromUploadLink(info.IsSoftDeleted, info.ExpiresAt, info.FolderEntryStatus, now);
            }

            var received = await _graphQL.FetchReceivedLinkAsync(link.Id);
            return RecentLink.From(received.State(now));
        }
        catch (UploadLinkGraphQL.GraphQLException ex) when (ex.IsNotFound)
        {
            return RecentLink.Availability.Gone;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"read recent link {link.Id} failed: {ex.Message}");
            return null;
        }
    }
}
