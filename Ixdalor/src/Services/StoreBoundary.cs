using StrawberryShake;
using StrawberryShake.Transport.Http;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.Features.Billing.Core;

namespace Ixdalor.Services;

// The shared read path for workspace billing: the single place a request is turned
// into a store value.
//
//   * A read shows Loading, or Refetching with the last known value while it runs.
//   * A successful read becomes Success.
//   * Any failure is logged and becomes a store Failure that keeps the previous value.
//   * A response that is no longer the newest read for its key is dropped.
public partial class WorkspaceBillingStore
{
    /// <summary>
    /// Every failed read is logged under this category, including responses that are later dropped
    /// as stale.
    /// </summary>
    private const string LogCategory = "Billing";

    /// <summary>
    /// Maps each read key to the token of its newest read. Clear empties it, so any read still in
    /// flight then finds no entry and is dropped.
    /// </summary>
    private readonly Dictionary<string, int> _latestRead = [];
    /// <summary>
    /// A single counter shared by all keys, so a token is never reused, even when a key is read
    /// again after Clear.
    /// </summary>
    private int _readCount;

    private async Task ReadAsync<T>(
        string operation,
        Func<LoadState<T>?> current,
        Action<LoadState<T>> store,
        Func<Task<T>> fetch) where T : class
    {
        // The token is taken before anything else, so this read supersedes any earlier read of the
        // same key, even one that is still awaiting.
        var token = BeginRead(operation);

        // Stale-while-revalidate: keep the last good value visible while revalidating.
        var previous = current()?.Data;
        // With no earlier value the state is Loading. Otherwise it is Refetching, which carries
        // the old data.
        store(previous is null ? LoadState<T>.Loading() : LoadState<T>.Refetching(previous));
        Changed();

        try
        {
            var fresh = await fetch();
            // A stale success is discarded without notifying. The newer read for this key does its
            // own store and Changed.
            if (!IsLatest(operation, token)) return;
            store(LoadState<T>.Success(fresh));
        }
        catch (Exception ex)
        {
            // Logging happens before the staleness check, so failures of superseded reads still
            // show up in the log.
            IxdalorLog.Warn(LogCategory, $"{operation} failed: {ex.Message}");
            if (!IsLatest(operation, token)) return;
            // Failures never escape ReadAsync. Callers awaiting a load complete normally, and the
            // error lives only in the stored state.
            store(LoadState<T>.Failure(ex.Message, previous));
        }

        Changed();
    }

    private Task ReadAsync<T>(
        Dictionary<string, LoadState<T>> list,
        string workspaceId,
        string operation,
        Func<Task<T>> fetch) where T : class
    {
        // The key is the operation name plus the workspace id, for example "load invoices [abc]".
        // Each workspace's reads therefore go stale independently.
        return ReadAsync(
            operation + " [" + workspaceId + "]",
            () => list.TryGetValue(workspaceId, out var state) ? state : null,
            state => list[workspaceId] = state,
            fetch);
    }

    // Each (operation, workspace) key tracks its own newest read so an older response
    // arriving late cannot overwrite newer data. Per key, not per store, so two
    // operations running at once never invalidate each other.
    private int BeginRead(string key)
    {
        _readCount++;
        _latestRead[key] = _readCount;
        return _readCount;
    }

    private bool IsLatest(string key, int token) =>
        _latestRead.TryGetValue(key, out var latest) && latest == token;

    // Returns the requested data, or throws: the first client-side exception as it was
    // raised, otherwise the server errors wrapped in a BillingRequestException.
    internal static TData Required<TResult, TData>(IOperationResult<TResult> result, TData? data)
        where TResult : class
        where TData : class
    {
        // Partial data still wins. Errors are only examined when the requested field is null.
        if (data is not null) return data;

        if (result.Errors.FirstOrDefault(e => e.Exception is not null)?.Exception is { } cause)
        {
            // Rethrows the client exception with its original stack trace rather than wrapping it.
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Throw(cause);
        }
        // Reached both when the server sent errors and when it sent neither data nor errors. In
        // the second case the list is empty.
        throw new BillingRequestException((IReadOnlyList<BillingServerError>)
            result.Errors.Select(BillingServerErrors.From).ToList());
    }
}

// A failed GraphQL request, carrying the structured server errors.
public sealed class BillingRequestException : Exception
{
    /// <summary>
    /// An empty error list gets a fixed message rather than an empty string.
    /// </summary>
    public BillingRequestException(IReadOnlyList<Ixdalor.Features.Billing.Core.BillingServerError> errors)
        : base(errors.Count == 0
            ? "No data in the billing response"
            : string.Join("; ", errors.Select(e => e.Message)))
    {
        Errors = errors;
    }

    public const string NotAMemberMessage = "You're no longer a member of this workspace.";

    // A failure with no structured server errors.
    public BillingRequestException(string message) : base(message)
    {
        Errors = [];
    }

    public IReadOnlyList<Ixdalor.Features.Billing.Core.BillingServerError> Errors { get; }
}

// Maps a client error to a billing server error with its error code.
internal static class BillingServerErrors
{
    public static Ixdalor.Features.Billing.Core.BillingServerError From(IClientError error) =>
        new(error.Message, IxdalorGraphQL.ErrorCode(error));
}
