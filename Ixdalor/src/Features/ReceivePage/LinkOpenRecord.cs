namespace Ixdalor.Features.ReceivePage;

/// <summary>
/// The once-per-visit rule for counting a link open: calls are taken one at a time, and once
/// one has been recorded the later ones do nothing. A call that fails leaves the open
/// uncounted, so the next call (the one after the password, say) tries again.
/// </summary>
public sealed class LinkOpenRecord
{
    private readonly Func<string?, Task> _record;
    private readonly SemaphoreSlim _gate = new(1, 1);
    private bool _recorded;

    /// <param name="record">Records one open with the password the visitor proved, if any.</param>
    public LinkOpenRecord(Func<string?, Task> record) => _record = record;

    public async Task RecordAsync(string? password)
    {
        await _gate.WaitAsync().ConfigureAwait(false);
        try
        {
            if (_recorded)
            {
                return;
            }

            await _record(password).ConfigureAwait(false);
            _recorded = true;
        }
        finally
        {
            _gate.Release();
        }
    }
}
