using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Metrics;
using Ixdalor.Features.Billing.Core;
using Ixdalor.GraphQL;
using Ixdalor.Services;
using StrawberryShake;

namespace Ixdalor.Features.Billing;

/// <summary>
/// Commits a <see cref="BillingChange"/> for real: sends the change, reports what happened,
/// and tells the owner what to do next.
/// </summary>
/// <remarks>
/// INVARIANTS:
///  - Every money-moving operation carries an idempotency key generated ONCE per attempt.
///    The key is generated when the user confirms, not when the request runs, and is reused
///    if a call has to be retried.
///  - Cancellation passes a feedback REASON, with an optional comment.
/// </remarks>
public sealed partial class BillingConfirmationViewModel : ObservableObject
{
    private const string LogCategory = "Billing";
    /// <summary>
    /// The most licenses the team-size picker offers for one purchase.
    /// </summary>
    public const int MostLicensesPerPurchase = 500;

    private readonly string _workspaceId;
    private readonly string _workspaceUserId;
    private readonly WorkspaceBillingStore _store;
    private readonly CardSetupHandle _cardSetup;
    private readonly Func<Outcome, Task> _onSettled;
    private (string? Code, int Quantity)? _quotedFor;
    private DateTimeOffset? _pinnedProrationDate;
    private int _quoteRequest;
    private CancellationTokenSource? _pendingRequote;

    /// <param name="change">What is being done.</param>
    /// <param name="workspaceId">The workspace.</param>
    /// <param name="store">Where the workspace's payment details are loaded.</param>
    /// <param name="cardSetup">Where to enter a payment method.</param>
    /// <param name="onSettled">
    /// Called once the call has resolved, so the owner can close or refresh. Conservative by
    /// design: an outcome that is not <see cref="Outcome.Committed"/> still ends here, so the
    /// owner can tell the user and reload instead of being stuck.
    /// </param>
    /// <param name="workspaceUserId">
    /// The workspace user whose subscription a price change applies to when the change names
    /// no holder — the caller's own membership.
    /// </param>
    public BillingConfirmationViewModel(
        BillingChange change,
        string workspaceId,
        string workspaceUserId,
        WorkspaceBillingStore store,
        CardSetupHandle cardSetup,
        Func<Outcome, Task> onSettled)
    {
        Change = change;
        _workspaceId = workspaceId;
        _workspaceUserId = workspaceUserId;
        _store = store;
        _cardSetup = cardSetup;
        _onSettled = onSettled;
        // A team purchase starts at its minimum; everything else starts at one.
        Quantity = change is BillingChange.BuyTeamLicenses b ? b.AtLeast : 1;
    }

    public BillingChange Change { get; }

    [ObservableProperty] public partial ChargeQuote? Quote { get; private set; }
    [ObservableProperty] public partial bool IsQuoting { get; private set; }
    [ObservableProperty] public partial bool IsCommitting { get; private set; }

    /// <summary>Why the quote failed, when it did — kept separate from <see cref="Failure"/>.</summary>
    [ObservableProperty] public partial string? QuoteFailure { get; private set; }

    /// <summary>Why the change failed, when it did. After a failure, reloading shows the truth.</summary>
    [ObservableProperty] public partial string? Failure { get; private set; }

    /// <summary>True when the failure means the money is already moved.</summary>
    [ObservableProperty] public partial bool IsHalfDone { get; private set; } = false;

    /// <summary>True when a card is the blocker and it can be changed right here.</summary>
    [ObservableProperty] public partial bool FailureOffersNewCard { get; private set; }

    /// <summary>The discount code as being typed, which is not yet checked.</summary>
    [ObservableProperty] public partial string DiscountCode { get; set; } = "";

    [ObservableProperty] public partial bool IsCheckingCard { get; private set; }
    [ObservableProperty] public partial bool IsCheckingCode { get; private set; }
    [ObservableProperty] public partial string? CodeFailure { get; private set; }

    /// <summary>The code the current quote was priced with; null when none is in use.</summary>
    [ObservableProperty] public partial string? AppliedCode { get; private set; }

    /// <summary>
    /// How many licenses the change moves: a count to release, or a team size to buy.
    /// </summary>
    [ObservableProperty] public partial int Quantity { get; set; }

    /// <summary>Why the user is cancelling; a cancellation is not sent without one.</summary>
    [ObservableProperty] public partial CancellationReason? Reason { get; set; } = null;

    [ObservableProperty] public partial string Comment { get; set; } = "";

    /// <summary>
    /// Also stop paying for the seat being taken back. Off by default:
    /// the quote decides what the step costs and the user decides whether to take that step.
    /// </summary>
    [ObservableProperty] public partial bool AlsoStopPaying { get; set; } = false;

    /// <summary>Drops any requote still waiting to run.</summary>
    public void Discard() => CancelPendingRequote();

    /// <summary>
    /// The workspace's card facts, or null while they have not been read.
    /// </summary>
    public bool? HasCardOnFile
    {
        get
        {
            if (!_store.PaymentDetails.TryGetValue(_workspaceId, out var state))
            {
                return null;
            }

            return state.Data?.HasCardOnFile;
        }
    }

    /// <summary>
    /// The card that would be charged. Null when there is none, so the screen can still say
    /// "no card on file" instead of going blank.
    /// </summary>
    public BillingPaymentMethod? DefaultCard
    {
        get
        {
            if (!_store.PaymentDetails.TryGetValue(_workspaceId, out var state))
            {
                return null;
            }

            return state.Data?.DefaultCard;
        }
    }

    public string? CardSetupError => _cardSetup.Error();
    public bool IsCardSetupBusy => _cardSetup.IsBusy();

    private bool HasQuoteForCommit
    {
        get
        {
            if (Quote is null)
            {
                return false;
            }

            var key = _quotedFor;
            // A quote counts for commit only if it was priced with the same code and count now on
            // screen; changing the count invalidates it until the requote lands.
            return key is { } k && k.Code == AppliedCode && k.Quantity == Quantity;
        }
    }

    /// <summary>
    /// The team-size picker for the changes that move a count: how far it may go — a release
    /// down to 1 and up to everything that is spare, or a purchase from its minimum up to a
    /// ceiling. Null for every other change.
    /// </summary>
    public (int Min, int Max)? QuantityRange => Change switch
    {
        BillingChange.ReleaseSpare s => (1, Math.Max(1, s.Available)),
        BillingChange.BuyTeamLicenses buy =>
            (buy.AtLeast, Math.Max(buy.AtLeast, MostLicensesPerPurchase)),
        _ => null,
    };

    public string ConfirmTitle => Change switch
    {
        // "Remove 3 licenses", not "Remove a license": the window is asking about all of them.
        BillingChange.ReleaseSpare r => BillingChange.RemoveLicensesTitle(Quantity),
        BillingChange.BuyTeamLicenses b => BillingChange.BuyLicensesTitle(Quantity),
        BillingChange.TakeBack b when b.MayStopPaying =>
            BillingChange.TakeBackConfirmTitle(AlsoStopPaying),
        _ => Change.ConfirmTitle,
    };

    /// <summary>The notice above the quote, worded to the state it found.</summary>
    public string? Explanation
    {
        // A release owns its wording: nothing about the bill until it is priced,
        // and a spared license is never called gone while its term runs.
        get => Change is BillingChange.ReleaseSpare release
            ? BillingChange.ReleaseExplanation(release.Price, Quantity, release.TrialEndsAt)
            : Change.ExplanationFor(Quote);
    }

    /// <summary>
    /// True when taking a seat back may also stop billing it.
    /// </summary>
    public bool OffersStopPaying => Change is BillingChange.TakeBack { MayStopPaying: true };

    /// <summary>True when the quote offers a credit at all — release or take-back-with-stop.</summary>
    public bool QuotesTheCredit => Change is BillingChange.ReleaseSpare || OffersStopPaying;

    /// <summary>
    /// The credit being refunded, in cents, or null when there is none to name.
    ///
    /// A positive due-today with no proration credit is a cost, not a credit, and saying
    /// "credits back" there would be wrong.
    /// </summary>
    public long? CreditBackCents
    {
        get
        {
            if (!QuotesTheCredit || Quote is not { } q)
            {
                return null;
            }

            // The proration credit wins when present; otherwise a negative due-today is shown as a
            // positive credit, e.g. -1500 gives 1500. A positive due-today gives null.
            if (q.ProrationCreditCents > 0)
            {
                return q.ProrationCreditCents;
            }

            if (q.DueTodayCents < 0)
            {
                return -q.DueTodayCents;
            }

            return null;
        }
    }

    public bool CanEditDiscountCode => !IsQuoting && !IsCheckingCode && !IsCommitting;
    public bool CanRetryQuote => Change.QuotesACharge || QuotesTheCredit
        ? !IsQuoting && QuoteFailure is not null
        : false;

    public bool NeedsCard => Change.QuotesACharge
        && (HasCardOnFile == false || (HasCardOnFile is null && !IsCheckingCard));
    public bool CouldNotCheckForCard => Change.QuotesACharge && HasCardOnFile is null && !IsCheckingCard;

    /// <summary>
    /// The confirm gate: nothing in flight and nothing already half done; a cancellation has its
    /// reason; a change that is priced commits only on the quote now on screen, and a charge only
    /// with a card to take it.
    /// </summary>
    public bool CanCommit => !IsCommitting && !IsQuoting && !IsCheckingCode && !IsHalfDone
        && (Change is not BillingChange.CancelPlan || Reason is not null)
        && (PreviewIntent() is null || HasQuoteForCommit)
        && !NeedsCard;

    public string? DiscountSummary => Quote?.Discount is { } d ? BillingCopy.DiscountSummary(d) : null;

    /// <summary>Checks the workspace's card, then prices the change.</summary>
    public async Task OpenAsync()
    {
        if (Change.QuotesACharge)
        {
            IsCheckingCard = true;
            try
            {
                await _store.LoadPaymentDetailsAsync(_workspaceId);
            }
            finally
            {
                IsCheckingCard = false;
            }
        }

        await QuoteChangeAsync();
    }

    /// <summary>Starts the owner's payment-method setup.</summary>
    public Task AddCardAsync() => _cardSetup.Start();

    /// <summary>
    /// Prices the change without committing anything. An answer to a question that has since
    /// been asked again is dropped.
    /// </summary>
    public async Task QuoteChangeAsync()
    {
        CancelPendingRequote();
        // The key is captured before the await, so _quotedFor records what was asked rather than
        // what the code and count became while the request ran.
        var key = (AppliedCode, Quantity);
        var intent = PreviewIntent();
        if (intent is null)
        {
            return;
        }

        // Each quote takes a fresh number; an answer is applied only if its number is still the
        // latest, so with questions A then B in flight, A's late reply is dropped whatever order
        // they land in.
        var request = ++_quoteRequest;
        IsQuoting = true;
        QuoteFailure = null;
        try
        {
            var result = await IxdalorGraphQL.Client.BillingChargePreview.ExecuteAsync(
                Guid.Parse(_workspaceId),
                intent,
                cancellationToken: default);
            var preview = WorkspaceBillingStore.Required(result, result.Data?.Billing.Preview);
            var quote = BillingSnapshotMapping.Quote(preview);
            if (request != _quoteRequest)
            {
                // Superseded by a newer question: the answer belongs to a change that is gone.
                return;
            }
            Quote = quote;
            _quotedFor = key;
            // Freeze the proration day the first quote found, so later quotes and the commit
            // price against the same day and the credit on screen does not move.
            _pinnedProrationDate ??= quote.ProratedAt;
        }
        catch (Exception ex)
        {
            if (request != _quoteRequest)
            {
                return;
            }
            // The pinned day had aged out server-side. Drop it and reprice ONCE,
            // instead of stranding the user on a day they never chose.
            if (_pinnedProrationDate is not null && Refusal(ex) is BillingRefusal.QuoteExpired)
            {
                _pinnedProrationDate = null;
                // Cleared before the nested call, which sets it again itself; the request counter
                // then differs, so the shared reset at the end is skipped for this older request.
                IsQuoting = false;
                await QuoteChangeAsync();
                return;
            }
            // A quote that failed belongs to no change at all: anything already shown is
            // dropped, so it does not sit under "Couldn't work that out".
            Quote = null;
            _quotedFor = null;
            QuoteFailure = Message(ex);
            IxdalorLog.Warn(LogCategory,
                $"preview billing change [{_workspaceId}] failed: {ex.Message}");
        }

        // Only the latest request may clear the busy flag; an older one finishing late would
        // otherwise show quoting as done while a newer quote is still pending.
        if (request == _quoteRequest)
        {
            IsQuoting = false;
        }
    }

    /// <summary>A count picked after the first quote is priced again once it settles.</summary>
    partial void OnQuantityChanged(int value)
    {
        // Only changes with a picker requote, and only after the first quote has been asked for
        // (_quoteRequest > 0), so setting Quantity in the constructor triggers nothing.
        if (QuantityRange.HasValue && _quoteRequest > 0)
        {
            RequoteShortly();
        }
    }

    /// <summary>Gives the picked count time to settle before asking anything.</summary>
    private async void RequoteShortly()
    {
        CancelPendingRequote();
        var pending = new CancellationTokenSource();
        _pendingRequote = pending;
        try
        {
            // Each new count cancels the previous wait, so dragging from 3 to 7 quickly sends one
            // quote for 7 instead of five quotes.
            await Task.Delay(350, pending.Token);
        }
        catch (OperationCanceledException)
        {
            // A cancelled wait ends quietly; this method is async void, so an exception leaving it
            // could not be caught by a caller.
            return;
        }
        await QuoteChangeAsync();
    }

    private void CancelPendingRequote()
    {
        _pendingRequote?.Cancel();
        _pendingRequote = null;
    }

    /// <summary>Checks the typed code, then prices the change with it.</summary>
    public async Task ApplyDiscountCodeAsync()
    {
        var code = DiscountCode.Trim();
        // CanEditDiscountCode keeps a code from being checked while a quote or commit is running;
        // whitespace-only input is ignored.
        if (!Change.AcceptsDiscountCode || code.Length == 0 || !CanEditDiscountCode)
        {
            return;
        }

        IsCheckingCode = true;
        CodeFailure = null;
        try
        {
            var result = await IxdalorGraphQL.Client.BillingDiscountCode.ExecuteAsync(code);
            var billing = WorkspaceBillingStore.Required(result, result.Data?.Billing);
            if (billing.Discount is null)
            {
                CodeFailure = "We couldn't find that code.";
                return;
            }

            // The code is applied only after the server finds a discount for it, and a found code
            // is always repriced afterwards.
            AppliedCode = code;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory,
                $"check discount code [{_workspaceId}] failed: {ex.Message}");
            CodeFailure = "We couldn't check that code. Try again.";
            return;
        }
        finally
        {
            IsCheckingCode = false;
        }

        await QuoteChangeAsync();
    }

    /// <summary>Removes the code, if one is being applied.</summary>
    public async Task ClearDiscountCodeAsync()
    {
        if (!CanEditDiscountCode)
        {
            return;
        }

        DiscountCode = "";
        CodeFailure = null;
        // With no applied code the quote was priced without one, so clearing the typed text
        // changes nothing to price.
        if (AppliedCode is null)
        {
            // Nothing was applied, so the current quote is still the right one.
            return;
        }

        AppliedCode = null;
        await QuoteChangeAsync();
    }

    /// <summary>
    /// Sends the change. The idempotency key is generated HERE, once per attempt, and reused
    /// if a call has to be retried.
    ///
    /// A failure after the money has moved says so (<see cref="IsHalfDone"/>) instead of
    /// presenting the same button again.
    /// </summary>
    public async Task CommitAsync()
    {
        if (!CanCommit)
        {
            return;
        }

        IsCommitting = true;
        Failure = null;
        FailureOffersNewCard = false;
        // A new key per confirm: pressing confirm again after a failure is a new attempt, while
        // the retry inside Keyed reuses this one.
        var key = Guid.NewGuid().ToString();
        var outcome = Outcome.Committed;
        try
        {
            await PerformAsync(key);
            RecordCommit("committed");
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory,
                $"commit billing change [{_workspaceId}] failed: {ex.Message}");
            Failure = Message(ex);
            outcome = ex is PartlyDoneException ? Outcome.PartlyDone : Outcome.Failed;
            // The reason the server gave, not the category it falls into.
            RecordCommit(ex is PartlyDoneException
                ? "partly_done"
                : BillingCommitOutcome.For(Refusal(ex)));

            // Refusal is read again here because the metric above records the raw reason, while
            // this switch acts on it.
            switch (Refusal(ex))
            {
                case BillingRefusal.QuoteExpired:
                    // The pinned day has aged out: drop back to asking with today's date, so how
                    // it comes out is worked out where it can be read.
                    _pinnedProrationDate = null;
                    Quote = null;
                    _quotedFor = null;
                    // Cleared before requoting so the window is not shown as committing while the
                    // new price loads; the early return skips _onSettled, since the user must
                    // confirm again.
                    IsCommitting = false;
                    await QuoteChangeAsync();
                    return;
                case BillingRefusal.AlreadyMade:
                    // A previous attempt already went through.
                    IsHalfDone = true;
                    break;
                case BillingRefusal.CardDeclined:
                    // Nothing happened, but the only thing that can fix it is somewhere else —
                    // so the button that would repeat it is not the one offered.
                    FailureOffersNewCard = true;
                    break;
            }

            // Either an AlreadyMade refusal or a partial purchase marks the change as half done;
            // the |= keeps a true set by the switch.
            IsHalfDone |= outcome == Outcome.PartlyDone;
        }

        try
        {
            // Runs for every outcome except an expired quote, and IsCommitting stays true until
            // the owner has handled it, so the button cannot be pressed again meanwhile.
            await _onSettled(outcome);
        }
        finally
        {
            IsCommitting = false;
        }
    }

    /// <summary>How a change came out, per change and outcome.</summary>
    private void RecordCommit(string outcome) => Metric.Counter(
        "langohr.billing.commit", 1,
        [new("change", Change.MetricName),
        new("outcome", outcome)]);

    private async Task PerformAsync(string key)
    {
        var client = IxdalorGraphQL.Client;
        var workspaceId = Guid.Parse(_workspaceId);

        switch (Change)
        {
            case BillingChange.BuyLicense:
            case BillingChange.BuyTeamLicenses:
            case BillingChange.StartFree:
                await Keyed(() => client.PurchaseLicenses.ExecuteAsync(
                    workspaceId,
                    PurchaseIntent(),
                    key,
                    cancellationToken: default));
                break;
            case BillingChange.ChangePlan plan:
                await Keyed(() => client.ChangeLicensePrice.ExecuteAsync(
                    workspaceId,
                    // ChangeLicensePrice demands the subscription belong to this membership
                    // — a workspace administrator does not outrank it.
                    ChangePriceIntent(plan.To),
                    key,
                    cancellationToken: default));
                break;
            case BillingChange.CancelPlan:
                // The same message as the default case; a cancellation without a reason is refused
                // before anything is sent.
                if (Reason is not { } reason)
                {
                    throw new InvalidOperationException(
                        $"nothing commits {Change.GetType().Name} without what it asks for");
                }
                // The comment is optional and may be left empty.
                CancellationParams cancellation = new()
                {
                    Feedback = BillingSnapshotMapping.Feedback(reason),
                    Comment = Comment.Trim() is { Length: > 0 } c ? c : null,
                };
                await Keyed(() => client.CancelSubscription.ExecuteAsync(
                    workspaceId,
                    cancellation,
                    key,
                    cancellationToken: default));
                break;
            case BillingChange.KeepPlan:
                await Keyed(() => client.ResumeSubscription.ExecuteAsync(workspaceId, key, cancellationToken: default));
                break;
            case BillingChange.ReleaseSpare:
            // Order matters: this guarded case must come before the plain TakeBack case, which
            // catches a take-back when stopping payment is off or not offered.
            case BillingChange.TakeBack { MayStopPaying: true } when AlsoStopPaying:
                await Keyed(() => client.ReleaseLicenses.ExecuteAsync(
                    workspaceId,
                    ReleaseIntent(),
                    key,
                    cancellationToken: default));
                break;
            // Not keyed, so no retry: a failure here is reported once as it came.
            case BillingChange.TakeBack take:
                // Stopping the use WITHOUT stopping the billing: only the assignment is removed.
                await Send(client.UnassignLicense.ExecuteAsync(Guid.Parse(take.AssignmentId), cancellationToken: default));
                break;
            case BillingChange.AddPeople add:
                // Only the purchase is keyed; the assignment that follows is sent once.
                await AddPeopleAsync(add.Handout, key);
                break;
            case BillingChange.Reassign reassign:
                await ReassignAsync(reassign);
                break;
            default:
                throw new InvalidOperationException(
                    $"nothing commits {Change.GetType().Name} without what it asks for");
        }
    }

    /// <summary>
    /// Buys whatever is missing, then assigns every recipient. A later assignment failing
    /// leaves the purchase standing — and says so instead of looking undone.
    /// </summary>
    private async Task AddPeopleAsync(LicenseHandout handout, string key)
    {
        var client = IxdalorGraphQL.Client;
        var workspaceId = Guid.Parse(_workspaceId);

        // Nothing is bought when every recipient already has a license; the assignment still runs.
        if (handout.ToBuy > 0)
        {
            await Keyed(() => client.PurchaseLicenses.ExecuteAsync(
                workspaceId,
                PurchaseIntent(),
                key,
                cancellationToken: default));
        }

        try
        {
            await Send(client.AssignLicenses.ExecuteAsync(
                workspaceId,
                handout.Offer.Price.Id,
                handout.Recipients.Select(Target).ToList(),
                cancellationToken: default));
        }
        catch (Exception ex) when (handout.ToBuy > 0)
        {
            // Worked wording: ToBuy 1 gives "1 X license was bought and is available", 3 gives "3
            // X licenses were bought and are available".
            var count = handout.ToBuy;
            throw new PartlyDoneException(
                $"{(count == 1 ? "1 " + handout.Offer.Price.ProductName + " license was" : $"{count} {handout.Offer.Price.ProductName} licenses were")}" +
                $" bought and {(count == 1 ? "is" : "are")} available in the table, but assigning" +
                $" {(count == 1 ? "it" : "them")} didn't go through: {Message(ex)}",
                ex);
        }
    }

    /// <summary>
    /// Takes the license back from its holder, then assigns it to the new recipient. If the
    /// assignment fails, the license stays unassigned and the failure says so.
    /// </summary>
    private async Task ReassignAsync(BillingChange.Reassign reassign)
    {
        var client = IxdalorGraphQL.Client;
        // The unassign goes first; if the assignment then fails, the license is left unassigned
        // and the failure is reported as partly done.
        await Send(client.UnassignLicense.ExecuteAsync(
            Guid.Parse(reassign.AssignmentId),
            cancellationToken: default));

        try
        {
            await Send(client.AssignLicenses.ExecuteAsync(
                Guid.Parse(_workspaceId),
                reassign.Price.Id,
                [Target(reassign.To)],
                cancellationToken: default));
        }
        catch (Exception ex)
        {
            throw new PartlyDoneException(
                $"{reassign.From}'s license is revoked and available in the table, but" +
                $" assigning it to {reassign.To.DisplayName} didn't go through: {Message(ex)}",
                ex);
        }
    }

    private static AssignTarget Target(LicenseRecipient recipient) => recipient switch
    {
        LicenseRecipient.Member m => new AssignTarget { UserId = Guid.Parse(m.UserId) },
        LicenseRecipient.Email e => new AssignTarget { Email = e.Address },
        _ => throw new InvalidOperationException(),
    };

    /// <summary>
    /// Sends a keyed mutation with ONE guarded retry.
    ///
    /// A failure that is not a server REFUSAL (a <see cref="BillingRequestException"/>) is
    /// retried ONCE with the SAME key, so a single dropped response cannot charge twice.
    /// If the retry fails too, that failure surfaces as is.
    /// </summary>
    private async Task Keyed<T>(Func<Task<IOperationResult<T>>> send) where T : class
    {
        try
        {
            // The lambda is called again on retry, so the intent is rebuilt from current state;
            // the same key is sent with it, which the server uses to recognise the repeat.
            await Send(send());
        }
        catch (Exception ex) when (ex is not BillingRequestException)
        {
            IxdalorLog.Warn(LogCategory,
                $"commit billing change [{_workspaceId}] lost its response; retrying with the same key: {ex.Message}");
            // A second failure propagates unchanged; there is no third send.
            await Send(send());
        }
    }

    private static async Task Send<T>(Task<IOperationResult<T>> send) where T : class
    {
        var result = await send;
        // No Langohr model is asked for, only whether the server carried it through.
        _ = WorkspaceBillingStore.Required(result, result.Data);
    }

    /// <summary>
    /// What this change does, for pricing. Null for the changes that do not move money; those
    /// answer nothing, so their windows carry no quote.
    /// </summary>
    private BillingIntent? PreviewIntent() => Change switch
    {
        BillingChange.BuyLicense or BillingChange.BuyTeamLicenses => new()
        {
            PurchaseLicenses = PurchaseIntent(),
        },
        BillingChange.AddPeople { Handout.ToBuy: > 0 } => new()
        {
            PurchaseLicenses = PurchaseIntent(),
        },
        BillingChange.ChangePlan plan => new() { ChangePrice = ChangePriceIntent(plan.To) },
        BillingChange.ReleaseSpare such => new() { ReleaseLicenses = ReleaseIntent() },
        BillingChange.TakeBack { MayStopPaying: true } => new() { ReleaseLicenses = ReleaseIntent() },
        _ => null,
    };

    private PurchaseLicensesIntent PurchaseIntent()
    {
        PurchaseLicensesIntent Quoted(BillingPrice price, int count) => new()
        {
            PriceId = price.Id,
            Quantity = count,
            DiscountCode = AppliedCode,
            ProrationDate = _pinnedProrationDate,
        };

        return Change switch
        {
            // A brand-new Free seat is a real license, not a proration — no credit is held yet,
            // so the server has nothing to prorate a day against.
            BillingChange.StartFree { Price: var price } => new()
            {
                PriceId = price.Id,
                Quantity = 1,
            },
            BillingChange.BuyLicense { Price: var price } => Quoted(price, 1),
            BillingChange.BuyTeamLicenses team => Quoted(team.Price, Quantity),
            BillingChange.AddPeople { Handout: var handout } => Quoted(
                handout.Offer.Price, handout.ToBuy),
            _ => throw new InvalidOperationException(
                Change.GetType().Name + " buys nothing"),
        };
    }

    private ChangePriceIntent ChangePriceIntent(BillingPrice to) => new()
    {
        // The holder's own membership when the plan change names one; otherwise the caller's.
        WorkspaceUserId = Guid.Parse((Change as BillingChange.ChangePlan)?.Holder?.WorkspaceUserId
            ?? _workspaceUserId),
        PriceId = to.Id,
        DiscountCode = AppliedCode,
        ProrationDate = _pinnedProrationDate,
    };

    /// <summary>
    /// What to release: a count of spare licenses, or the one license being taken back, named
    /// so the server releases exactly the assignment the user confirmed.
    /// </summary>
    private ReleaseLicensesIntent ReleaseIntent() => Change switch
    {
        // A SPARE release: a count, with no assignment behind it, so TakingBack stays null.
        BillingChange.ReleaseSpare r => new()
        {
            PriceId = r.Price.Id,
            Quantity = Quantity,
            ProrationDate = _pinnedProrationDate,
        },
        // Stop paying for the seat AND stop using it. One license, at the price the seat
        // actually belongs to, with the holder named for taking.
        BillingChange.TakeBack { Price: { } price } take => new()
        {
            PriceId = price.Id,
            Quantity = 1,
            ProrationDate = _pinnedProrationDate,
            TakingBack = Guid.Parse(take.AssignmentId),
        },
        _ => throw new InvalidOperationException(Change.GetType().Name + " releases nothing"),
    };

    /// <summary>The server's own refusal, when that is what failed.</summary>
    private static BillingRefusal? Refusal(Exception ex) =>
        ex is BillingRequestException { Errors.Count: > 0 } e
            ? BillingRefusal.Classify(e.Errors)
            : null;

    internal static string? RefusalMessage(Exception ex) => Refusal(ex)?.Message;

    /// <summary>
    /// What to tell the user. Only messages an owned type wrote for a person are passed
    /// through; anything else becomes a generic line.
    /// </summary>
    internal static string Message(Exception ex)
    {
        if (ex is PartlyDoneException partly)
        {
            return partly.Message;
        }

        // Messages from other exceptions are never shown; they go only to the log.
        return Refusal(ex)?.Message ?? "That didn't go through. Check your connection and try again.";
    }

    /// <summary>The purchase and the assignment could not both be finished.</summary>
    private sealed class PartlyDoneException(string message, Exception inner)
        : Exception(message, inner);

    /// <summary>What came out of a commit, for the owner to act on.</summary>
    public enum Outcome
    {
        Committed,

        /// <summary>Money has moved; verify and say what happened.</summary>
        PartlyDone,

        /// <summary>Nothing is known to have changed.</summary>
        Failed,
    }

    /// <summary>
    /// A payment-method flow the owner has already wired up: starting it, saying why it could
    /// not start, and saying whether one is in flight. Kept as delegates so this view model
    /// needs nothing that only exists on a window — so it is testable.
    /// </summary>
    public sealed record CardSetupHandle(
        Func<Task> Start,
        Func<string?> Error,
        Func<bool> IsBusy);
}
