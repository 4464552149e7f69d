using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ixdalor.Features.Comments.Core;
using Ixdalor.Features.Invites.Core;
using Ixdalor.Core.Logging;

namespace Ixdalor.Features.Invites;

/// <summary>
/// The comments network search behind the share picker. Failures propagate here —
/// the caller decides whether empty results and search failure are distinct states.
/// </summary>
public sealed class CommentsApiRecipientSearch : IRecipientSearch
{
    // The typed error code for an address with no user.
    private const string NoUserCode = "NO_USER_WITH_EMAIL";

    private readonly ICommentsApi _api;

    public CommentsApiRecipientSearch(ICommentsApi api)
    {
        _api = api;
    }

    public async Task<IReadOnlyList<NetworkMemberResult>> SearchAsync(
        string query,
        string? sri,
        CancellationToken cancellationToken = default)
    {
        try
        {
            return await _api.SearchNetworkAsync(query, sri, cancellationToken);
        }
        catch (CommentsApiException e) when (e.TypedCode == NoUserCode)
        {
            // The no-user answer is an expected outcome, flagged for the caller.
            throw new RecipientSearchException(e.Message, noUserWithEmail: true, e);
        }
        catch (System.Exception e)
        {
            // Logged here and rethrown so the caller still sees the original exception.
            IxdalorLog.Warn(nameof(CommentsApiRecipientSearch), $"recipient search failed: {e.Message}", nameof(SearchAsync));
            throw;
        }
    }
}
