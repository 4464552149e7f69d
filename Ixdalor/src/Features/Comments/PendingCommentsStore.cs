/*
 * Keeps comments composed for a file in memory, grouped by sri, and gives each one a background
 * loop that asks once for the file's hash, polls hashState every PollInterval and then creates the
 * comment or marks it failed. _itemsBySri holds the state callers see; _tasks holds the
 * cancellation source of each running loop so Retry and Dismiss can stop it. The loop checks its
 * token and IsPending after each await, so removing an item stops its loop. Each state change
 * raises Changed with the affected sri.
 */
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.Features.Comments.Core;
namespace Ixdalor.Features.Comments;

/// <summary>
/// Process-local buffer for comments a user has composed but that may not have been created yet. A
/// comment on a file the agent hasn't finished scanning can't be created yet, so it lands here instead
/// and is retried on a 5-second poll until the file's hashState is eligible or terminal — at which
/// point it's created (or surfaced as a typed failure with Retry/Dismiss) and removed. Never persisted
/// to disk; a failed entry doesn't survive an app restart.
///
/// The poll's outcome classification and stop/continue decision live in
/// <see cref="CommentsLifecycle.Observation"/> / <see cref="PendingCommentDecision.Step"/>;
/// this type only wires the network and the 5s clock around that decision.
/// </summary>
public sealed class PendingCommentsStore
{
    /// <summary>How long to wait between hashState polls.</summary>
    public static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(5);

    private const string LogCategory = "Comments";

    private readonly ICommentsApi _api;
    /// <summary>
    /// Items per sri, in the order they were enqueued. A key is dropped once its list empties, so
    /// Pending returns Empty for it.
    /// </summary>
    private readonly Dictionary<string, List<PendingComment>> _itemsBySri = new();
    /// <summary>
    /// One cancellation source per comment id with a running loop. Fail and Remove drop the entry;
    /// Run and Dismiss cancel it.
    /// </summary>
    private readonly Dictionary<Guid, CancellationTokenSource> _tasks = new();

    public PendingCommentsStore(ICommentsApi api)
    {
        _api = api;
    }

    /// <summary>Fires with the sri whose pending state just changed (enqueue, retry, fail, or created).</summary>
    public event Action<string>? Changed;

    /// <summary>
    /// Returns a copied array, so later changes to the list don't alter what callers hold. An
    /// unknown sri gives Empty.
    /// </summary>
    public EquatableArray<PendingComment> Pending(string sri) =>
        _itemsBySri.TryGetValue(sri, out var items) ? new EquatableArray<PendingComment>(items.ToArray()) : EquatableArray<PendingComment>.Empty;

    public void Enqueue(
        string sri,
        IReadOnlyList<Guid> recipientUserIds,
        IReadOnlyList<CommentBlock> blocks,
        int? startTimeMs,
        int? endTimeMs,
        AnnotationEnvelope annotations)
    {
        // The fresh Guid is the handle Retry and Dismiss use later. The inputs are copied, so the
        // caller's collections can change without affecting the item.
        var pending = new PendingComment(
            Id: Guid.NewGuid(),
            Sri: sri,
            RecipientUserIds: new EquatableArray<Guid>(recipientUserIds.ToArray()),
            Blocks: new EquatableArray<CommentBlock>(blocks.ToArray()),
            StartTimeMs: startTimeMs,
            EndTimeMs: endTimeMs,
            Annotations: annotations,
            CreatedAt: DateTimeOffset.UtcNow,
            Status: new PendingCommentStatus.Sending());

        if (!_itemsBySri.TryGetValue(sri, out var items))
        {
            items = new List<PendingComment>();
            _itemsBySri[sri] = items;
        }

        items.Add(pending);
        // The loop starts before Changed fires, so listeners already see the item as Sending.
        Run(pending);
        Changed?.Invoke(sri);
    }

    /// <summary>
    /// An unknown sri or id is a no-op. Otherwise the item goes back to Sending, and Run cancels
    /// any loop still running for that id.
    /// </summary>
    public void Retry(Guid id, string sri)
    {
        if (!_itemsBySri.TryGetValue(sri, out var items))
        {
            return;
        }

        var index = items.FindIndex(i => i.Id == id);
        if (index < 0)
        {
            return;
        }

        // The record is replaced in place, which keeps its position in the list.
        var pending = items[index] with { Status = new PendingCommentStatus.Sending() };
        items[index] = pending;
        Run(pending);
        Changed?.Invoke(sri);
    }

    public void Dismiss(Guid id, string sri)
    {
        // Cancelling makes the loop's Task.Delay throw, so the loop returns. Removing the item
        // also makes IsPending false for a loop that is between awaits.
        if (_tasks.TryGetValue(id, out var cts))
        {
            cts.Cancel();
            _tasks.Remove(id);
        }

        if (_itemsBySri.TryGetValue(sri, out var items) && items.RemoveAll(i => i.Id == id) > 0)
        {
            if (items.Count == 0)
            {
                _itemsBySri.Remove(sri);
            }

            Changed?.Invoke(sri);
        }
    }

    private void Run(PendingComment item)
    {
        if (_tasks.TryGetValue(item.Id, out var existing))
        {
            existing.Cancel();
        }

        var cts = new CancellationTokenSource();
        _tasks[item.Id] = cts;
        // The task is discarded. The loop reports its outcome only through Fail, Remove and
        // Changed.
        _ = WaitForHashThenSendAsync(item, cts.Token);
    }

    private async Task WaitForHashThenSendAsync(PendingComment item, CancellationToken token)
    {
        // Polling needs the agent id and path taken from the sri, so an sri that doesn't parse
        // fails at once.
        if (Sri.TryParse(item.Sri) is not { } parts)
        {
            Fail(item, "Couldn't send this comment.");
            return;
        }

        // Only the first observation comes from requestFileHash. Every later one comes from a
        // hashState poll.
        var observation = await ObserveRequestHashAsync(item.Sri, token);
        var consecutiveTransportFailures = 0;
        while (true)
        {
            // A loop whose item was dismissed, or whose token was cancelled by Retry or Dismiss,
            // stops here without acting.
            if (token.IsCancellationRequested || !IsPending(item))
            {
                break;
            }

            // Step gets the failure count from before this observation. The counter then rises on
            // each consecutive Failed and resets on anything else. For Failed, Failed, Reported,
            // Step sees 0, 1 and 2, and the counter ends at 0.
            var step = PendingCommentDecision.Step(observation, consecutiveTransportFailures);
            consecutiveTransportFailures = observation is CommentsLifecycle.Observation.Failed
                ? consecutiveTransportFailures + 1
                : 0;
            switch (step)
            {
                case PendingCommentStep.CreateNow:
                    // CreateCommentAsync itself removes or fails the item, so the loop just
                    // returns.
                    await CreateCommentAsync(item, token);
                    return;
                case PendingCommentStep.GiveUp give:
                    Fail(item, give.Reason);
                    return;
                case PendingCommentStep.PollAgain:
                default:
                    try
                    {
                        await Task.Delay(PollInterval, token);
                    }
                    catch (OperationCanceledException)
                    {
                        // Dismissed or retried — not an error.
                        return;
                    }

                    // The item may have been dismissed or failed while the loop waited.
                    if (token.IsCancellationRequested || !IsPending(item))
                    {
                        return;
                    }

                    observation = await ObservePollAsync(parts.AgentId, parts.Path, token);
                    break;
            }
        }
    }

    /// <summary>One <c>requestFileHash</c> round trip, mapped to the observation the decision takes.
    /// Any failure maps to <c>Failed</c>; a missing status maps to <c>NotReported</c>.</summary>
    private async Task<CommentsLifecycle.Observation> ObserveRequestHashAsync(string sri, CancellationToken token)
    {
        try
        {
            // A null status becomes NotReported, which unlike Failed doesn't add to the
            // transport-failure count.
            return await _api.RequestFileHashAsync(sri, token) is { } status
                ? new CommentsLifecycle.Observation.Reported(status)
                : new CommentsLifecycle.Observation.NotReported();
        }
        catch (Exception error)
        {
            // Cancellation also arrives here as an exception. It isn't logged, and the loop exits
            // on its next token check.
            if (!token.IsCancellationRequested)
            {
                IxdalorLog.Warn(LogCategory, $"RequestFileHash for pending comment on {sri} failed: {error.Message}");
            }

            return new CommentsLifecycle.Observation.Failed();
        }
    }

    /// <summary>One <c>hashState</c> poll. A failure maps to <c>Failed</c> so the caller retries within its budget.</summary>
    private async Task<CommentsLifecycle.Observation> ObservePollAsync(Guid agentId, string path, CancellationToken token)
    {
        try
        {
            return await _api.FetchHashStatusAsync(agentId, path, token) is { } status
                ? new CommentsLifecycle.Observation.Reported(status)
                : new CommentsLifecycle.Observation.NotReported();
        }
        catch (Exception error)
        {
            if (!token.IsCancellationRequested)
            {
                IxdalorLog.Warn(LogCategory, $"hashState poll for a pending comment failed, retrying: {error.Message}");
            }

            return new CommentsLifecycle.Observation.Failed();
        }
    }

    private async Task CreateCommentAsync(PendingComment item, CancellationToken token)
    {
        try
        {
            // The returned comment isn't used. On success Remove drops the item and raises
            // Changed.
            _ = await _api.CreateCommentAsync(
                item.Sri,
                item.RecipientUserIds,
                item.Blocks,
                item.StartTimeMs,
                item.EndTimeMs,
                item.Annotations,
                token);
            Remove(item);
        }
        catch (Exception error)
        {
            // A cancelled create leaves the item untouched: Dismiss has already removed it, or
            // Retry has started a new loop.
            if (token.IsCancellationRequested)
            {
                return;
            }

            IxdalorLog.Warn(LogCategory, $"CreateComment for pending comment on {item.Sri} failed: {error.Message}");
            Fail(item, MessageFor(error));
        }
    }

    /// <summary>
    /// Items are matched by Id rather than by record equality, because each status change replaces
    /// the record.
    /// </summary>
    private bool IsPending(PendingComment item) =>
        _itemsBySri.TryGetValue(item.Sri, out var items) && items.Any(i => i.Id == item.Id);

    private void Remove(PendingComment item)
    {
        if (_itemsBySri.TryGetValue(item.Sri, out var items) && items.RemoveAll(i => i.Id == item.Id) > 0)
        {
            if (items.Count == 0)
            {
                _itemsBySri.Remove(item.Sri);
            }

            Changed?.Invoke(item.Sri);
        }

        // The token entry is dropped even if the item was already gone.
        _tasks.Remove(item.Id);
    }

    /// <summary>
    /// This does nothing if the item was dismissed. Otherwise the item stays in its place with a
    /// Failed status and its token entry is dropped, so Retry can start a fresh loop.
    /// </summary>
    private void Fail(PendingComment item, string reason)
    {
        if (!_itemsBySri.TryGetValue(item.Sri, out var items))
        {
            return;
        }

        var index = items.FindIndex(i => i.Id == item.Id);
        if (index < 0)
        {
            return;
        }

        items[index] = items[index] with { Status = new PendingCommentStatus.Failed(reason) };
        _tasks.Remove(item.Id);
        Changed?.Invoke(item.Sri);
    }

    /// <summary>
    /// Turns a CommentsApiException's typed code into the text shown with Retry/Dismiss. Any other
    /// exception, or an unlisted code, gets the generic message.
    /// </summary>
    private static string MessageFor(Exception error) => ((error as CommentsApiException)?.TypedCode) switch
    {
        "HASH_NOT_READY" => "Still preparing this file — try again in a moment.",
        "AGENT_OFFLINE" => "This file's computer went offline.",
        "ENTITLEMENT_REQUIRED" => "This comment needs a paid plan for private recipients.",
        _ => "Couldn't send the comment. Try again.",
    };
}
