/*
 * Turns each Query change into at most one lookup whose outcome can be published: the previous
 * token is cancelled and the generation is bumped. Short input then clears the state at once,
 * while longer input starts a debounced RunSearchAsync. A finished search filters its results
 * through the current blocked-email source before publishing them. Results, IsSearching and Error
 * change only through Set, which raises PropertyChanged for binding. Dismiss shares the generation
 * counter, so searches started before it publish nothing.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Ixdalor.Features.Comments.Core;

namespace Ixdalor.Features.Invites.Core;

/// <summary>The add-recipients field's suggestion lookup.
///
/// Every query change bumps a generation counter and cancels the in-flight task: a completing search only
/// publishes when its generation is still current, and a whitespace-trimmed query under two characters
/// collapses to empty synchronously.</summary>
public sealed class RecipientSuggestionController : INotifyPropertyChanged
{
    /// <summary>
    /// Shown only when the service refuses for lack of an account and the query itself passes
    /// EmailParsing.IsValidEmail.
    /// </summary>
    public const string NoUserError = "No Ixdalor user with that email.";

    private readonly IRecipientSearch _search;
    private readonly string _folderSri;
    private readonly TimeSpan _debounce;
    /// <summary>
    /// Read when a search finishes, not when it starts, so a SetBlockedEmails swap made during the
    /// debounce still applies to that search.
    /// </summary>
    private Func<ISet<string>> _blockedEmails;

    private int _generation;
    private CancellationTokenSource? _cts;

    public RecipientSuggestionController(
        IRecipientSearch search,
        string folderSri,
        Func<ISet<string>> blockedEmails,
        TimeSpan? debounce = null)
    {
        _search = search;
        _folderSri = folderSri;
        _blockedEmails = blockedEmails;
        _debounce = debounce ?? TimeSpan.FromMilliseconds(250);
    }

    /// <summary>Swap in a refreshed blocked-email source.</summary>
    public void SetBlockedEmails(Func<ISet<string>> blockedEmails) => _blockedEmails = blockedEmails;

    private IReadOnlyList<NetworkMemberResult> _results = Array.Empty<NetworkMemberResult>();
    public IReadOnlyList<NetworkMemberResult> Results
    {
        get => _results;
        private set => Set(ref _results, value);
    }

    private bool _isSearching;
    public bool IsSearching
    {
        get => _isSearching;
        private set => Set(ref _isSearching, value);
    }

    private string? _error;
    public string? Error
    {
        get => _error;
        private set => Set(ref _error, value);
    }

    private string _query = string.Empty;
    public string Query
    {
        get => _query;
        set
        {
            if (_query == value)
            {
                return;
            }
            _query = value;
            OnQueryChanged();
        }
    }

    /// <summary>The in-flight search, for tests to await determinism against.</summary>
    internal Task? InFlight { get; private set; }

    private void OnQueryChanged()
    {
        _cts?.Cancel();
        // Typing "ab" then "abc" gives generations 1 and 2; if the "ab" lookup returns afterwards,
        // 1 != 2 and its results are dropped.
        int generation = ++_generation;
        Error = null;

        string trimmed = _query.Trim();
        // " a " trims to "a", length 1, so the suggestions clear with no service call.
        if (trimmed.Length < 2)
        {
            Results = Array.Empty<NetworkMemberResult>();
            IsSearching = false;
            return;
        }

        IsSearching = true;
        var cts = _cts = new CancellationTokenSource();
        InFlight = RunSearchAsync(trimmed, generation, cts.Token);
    }

    private async Task RunSearchAsync(string query, int generation, CancellationToken token)
    {
        try
        {
            try
            {
                await Task.Delay(_debounce, token);
            }
            catch (OperationCanceledException)
            {
                return;
            }

            if (generation != _generation)
            {
                return;
            }

            var results = await _search.SearchAsync(query, _folderSri, token);
            if (generation != _generation)
            {
                return;
            }

            var blocked = _blockedEmails();
            Results = results.Where(r => !blocked.Contains(r.Email)).ToList();
        }
        catch (RecipientSearchException ex) when (ex.NoUserWithEmail)
        {
            if (generation != _generation)
            {
                return;
            }
            Results = Array.Empty<NetworkMemberResult>();
            Error = EmailParsing.IsValidEmail(query) ? NoUserError : null;
        }
        catch (Exception)
        {
            // Any other failure, including cancellation thrown from SearchAsync, yields no
            // suggestions and leaves Error null, as OnQueryChanged set it.
            if (generation != _generation)
            {
                return;
            }
            Results = Array.Empty<NetworkMemberResult>();
        }
        finally
        {
            // An older search finishing must not hide the indicator for the newer search that
            // replaced it.
            if (generation == _generation)
            {
                IsSearching = false;
            }
        }
    }

    /// <summary>Cancel the in-flight lookup and clear the result state, so a late-returning search cannot
    /// repopulate the suggestions.</summary>
    public void Dismiss()
    {
        _cts?.Cancel();
        // Every outstanding task now sees a stale generation, its finally block included, so
        // IsSearching is reset here instead.
        _generation++;
        Results = Array.Empty<NetworkMemberResult>();
        IsSearching = false;
        Error = null;
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    private void Set<T>(ref T field, T value, [CallerMemberName] string? name = null)
    {
        // Array.Empty is one shared instance, so clearing already-empty results notifies nothing;
        // each filtered list is a new reference and always notifies.
        if (EqualityComparer<T>.Default.Equals(field, value))
        {
            return;
        }
        field = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
