using System;
using System.Linq;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Features.Billing.Core;
using Windows.System;

namespace Ixdalor.Features.Billing.Views;

/// <summary>
/// Confirming a change of plan or a cancellation, as a dialog.
///
/// <para>
/// It is one dialog, not a page per change, because what a change costs, what
/// comes back and what a cancellation asks for are three sections of one
/// answer.
/// </para>
/// </summary>
internal sealed partial class ConfirmBillingChangeView
{
    /// <summary>The credit-card glyph, for the card the change will be charged to.</summary>
    private const string CardGlyph = "\uE8C7";

    private readonly BillingConfirmationViewModel _viewModel;
    private readonly TextBlock _explanation;
    private readonly Control _licenseFate;
    private readonly TextBlock _removeDetail;
    private readonly TextBlock _trialBillFooter;
    private readonly DialogFooter _footer;
    private readonly NumberBox _quantity;
    private readonly FrameworkElement _discountEntry;
    private readonly TextBox _code;
    private readonly Button _apply;
    private readonly TextBlock _codeFailure;
    private readonly ComboBox _reason;
    private readonly TextBox _comment;
    private readonly ContentControl _quote = Slot();
    private readonly ContentControl _retryQuote = Slot();
    private readonly ContentControl _cardRequirement = Slot();
    private readonly ContentControl _failure = Slot();
    private readonly ContentControl _discountApplied = Slot();

    public ConfirmBillingChangeView(
        BillingConfirmationViewModel viewModel,
        Action onCancel)
    {
        _viewModel = viewModel;
        var change = viewModel.Change;

        var root = new StackPanel { Spacing = 16, Width = 460 };

        var header = new StackPanel { Spacing = 6 };
        header.Children.Add(BillingUi.Text(change.Title, "IxdalorH2", "IxdalorNeutral0Brush", wrap: true));
        _explanation = BillingUi.Text(string.Empty, "IxdalorBodyMd", "IxdalorTextSecondaryBrush", wrap: true);
        header.Children.Add(_explanation);
        root.Children.Add(header);

        if (viewModel.OffersStopPaying)
        {
            (_licenseFate, _removeDetail, _trialBillFooter) = LicenseFate();
            root.Children.Add(_licenseFate);
        }

        // The spinner is offered only when the range holds more than one value; with min equal to
        // max there is nothing to choose, so _quantity stays null and Update skips it.
        if (viewModel.QuantityRange is var (min, max) && max > min)
        {
            // Released spares only ever subtract, so the confirmation says what goes.
            _quantity = new NumberBox
            {
                Header = change is BillingChange.ReleaseSpare
                    ? $"How many to remove, of {max} available"
                    : "Licenses",
                Minimum = min,
                Maximum = max,
                Value = viewModel.Quantity,
                SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Inline,
                HorizontalAlignment = HorizontalAlignment.Left,
                MinWidth = 160,
            };
            _quantity.ValueChanged += (_, args) =>
            {
                // Clearing the box yields NaN; that edit is ignored and the view model keeps its
                // last quantity rather than taking a zero.
                if (!double.IsNaN(args.NewValue))
                {
                    // NumberBox can report a value outside its bounds or a fractional one while
                    // the user types, so it is clamped to the offered range before the view model
                    // sees it; the cast then truncates, so 3.7 becomes 3.
                    viewModel.Quantity = (int)Math.Clamp(args.NewValue, min, max);
                }
            };
            root.Children.Add(_quantity);
        }

        // The charge is quoted by the server and shown back in exact cents before
        // anything is committed. A proration estimate this client computed itself
        // would be a second implementation of the price.
        if (change.QuotesACharge)
        {
            root.Children.Add(_quote);
            (_discountEntry, _code, _apply) = DiscountEntry();
            // The code entry and the badge it becomes stack on one place, so the
            // swap is a collapse on each side rather than two containers to keep
            // in step.
            var discountRow = new StackPanel { Spacing = 6 };
            discountRow.Children.Add(_discountEntry);
            discountRow.Children.Add(_discountApplied);
            _codeFailure = BillingUi.Text(string.Empty, "IxdalorCaptionMd", "IxdalorStatusErrorTextBrush", wrap: true);
            discountRow.Children.Add(_codeFailure);
            root.Children.Add(discountRow);
        }
        else if (change is BillingChange.ReleaseSpare)
        {
            // A released spare shows what comes back, but has no discount entry, since nothing is
            // being charged.
            root.Children.Add(_quote);
        }

        // The retry slot sits directly below the quote so a failed quote is reported where the
        // amount would be.
        root.Children.Add(_retryQuote);

        if (change is BillingChange.CancelPlan)
        {
            (_reason, _comment, var reasonSection) = ReasonSection();
            root.Children.Add(reasonSection);
        }
        root.Children.Add(_cardRequirement);
        root.Children.Add(_failure);

        root.Children.Add(BillingUi.Divider());
        // Cancelling is the dialog backing away, not a card being taken.
        _footer = new DialogFooter(
            change.DismissTitle,
            onCancel,
            () => viewModel.CommitAsync(),
            change.IsDestructive);
        // The footer goes last, after the divider, so the confirm button is always at the bottom.
        root.Children.Add(_footer.Root);

        Root = root;
        // The first Update fills every slot from the view model's current state before the dialog
        // is shown.
        Update();
    }

    /// <summary>The recipe whose state is shown.</summary>
    public BillingConfirmationViewModel ViewModel => _viewModel;

    public FrameworkElement Root { get; }

    public void Update()
    {
        var viewModel = _viewModel;
        // Every input is disabled while a commit is in flight, so what is confirmed cannot change
        // under it.
        var enabled = !viewModel.IsCommitting;

        _explanation.Text = viewModel.Explanation;

        if (_quantity is not null)
        {
            _quantity.IsEnabled = enabled;
        }

        if (_licenseFate is not null && _removeDetail is not null)
        {
            _licenseFate.IsEnabled = enabled;
            // This already-built view is brought up to date rather than rebuilt,
            // so the focus the choice holds is not torn down to say so.
            _removeDetail.Text = RemoveDetail();
            if (_trialBillFooter is not null)
            {
                // A null footer becomes empty text, and empty text collapses the block so no blank
                // gap stays in the section.
                _trialBillFooter.Text = TrialBillFooter() ?? string.Empty;
                _trialBillFooter.Visibility =
                    _trialBillFooter.Text.Length == 0 ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        if (viewModel.Change.QuotesACharge)
        {
            Fill(_quote, QuoteSection());
            UpdateDiscount();
        }
        else if (viewModel.Change is BillingChange.ReleaseSpare)
        {
            Fill(_quote, CreditSection());
        }

        // A missed quote looks like a failed charge three inches down, where
        // nobody was looking any more.
        Fill(_retryQuote, viewModel.CanRetryQuote ? RetryQuoteRow(viewModel.QuoteFailure!) : null);

        if (_reason is not null && _comment is not null)
        {
            _reason.IsEnabled = enabled;
            _comment.IsEnabled = enabled;

            // Some reasons ask for a comment, so the placeholder asks outright; for the rest it
            // stays optional.
            _comment.PlaceholderText = viewModel.Reason is { } chosen && CancellationReasons.WantsComment(chosen)
                ? "Tell us what happened"
                : "Anything else? (optional)";
        }

        Fill(_cardRequirement, viewModel.NeedsCard ? CardRequirement() : null);

        // Any previous failure row is replaced or cleared on every Update, so a stale message
        // never outlives its state.
        if (viewModel.Failure is { } failure)
        {
            Fill(_failure, FailureRow(failure));
        }
        else
        {
            Fill(_failure, null);
        }

        // The footer owns the confirm button's label, enabled state and busy spinner; this view
        // only forwards them.
        _footer.Update(viewModel.ConfirmTitle, viewModel.CanCommit, viewModel.IsCommitting);
    }

    /// <summary>
    /// What the quote says about the licenses bought for people joining a
    /// trial, and when the trial ends.
    /// </summary>
    private string? TrialPurchaseLine(ChargeQuote quote)
    {
        if (_viewModel.Change is BillingChange.AddPeople { JoinsTrial: true, Handout.ToBuy: > 0 } joining
            && quote.TrialEndsAt is { } trialEndsAt)
        {
            return BillingCopy.TrialPurchaseLine(
                joining.Handout.ToBuy,
                joining.Handout.Offer.Price.ProductName,
                trialEndsAt);
        }

        return null;
    }

    /// <summary>
    /// What the quote says about when and to whom the money goes.
    ///
    /// <para>
    /// During a trial, licenses bought for added people are first charged when
    /// the trial ends. A plan change outside a trial credits what is left of
    /// the current plan and bills the rest.
    /// </para>
    /// </summary>
    private string? QuoteFooter(ChargeQuote quote, bool duringTrial)
    {
        switch (_viewModel.Change)
        {
            case BillingChange.AddPeople { Handout.ToBuy: > 0 } joining:
                if (duringTrial && quote.TrialEndsAt is { } trialEndsAt)
                {
                    return BillingCopy.TrialFirstCharge(
                        trialEndsAt,
                        joining.LicensesAfter,
                        quote.NextChargeCents,
                        quote.Currency,
                        joining.Handout.Offer.Price,
                        _viewModel.DefaultCard);
                }
                break;

            case BillingChange.ChangePlan { FromTrial: false, Holder: not null } changePlan:
                if (quote.NextChargeAt is { } changeAt)
                {
                    return BillingCopy.CreditThenBill(
                        quote.ProrationCreditCents,
                        quote.NextChargeCents,
                        quote.Currency,
                        changePlan.To,
                        changeAt);
                }
                break;
        }

        return null;
    }

    /// <summary>
    /// What comes back on the invoice this change lands on.
    ///
    /// <para>
    /// A change that releases nothing back says so rather than implying there
    /// is a refund waiting somewhere.
    /// </para>
    /// </summary>
    private UIElement CreditSection()
    {
        var viewModel = _viewModel;

        var stack = new StackPanel { Spacing = 10, Padding = new Thickness(14) };

        if (viewModel.IsQuoting)
        {
            stack.Children.Add(Working("Working out what comes back…"));
        }
        else if (viewModel.Quote is not null
            && viewModel.Change is BillingChange.ReleaseSpare { TrialEndsAt: not null })
        {
            // On a trial nothing has been paid yet, so what is said is the bill
            // the trial ends in rather than a credit.
            stack.Children.Add(BillingUi.Text(
                TrialBillFooter() ?? "You won't be charged for this when the trial ends.",
                "IxdalorBodyMd",
                "IxdalorTextPrimaryBrush",
                wrap: true));
        }
        else if (viewModel.Quote is { } quote && viewModel.CreditBackCents is { } back)
        {
            stack.Children.Add(AmountRow(
                "Credit on your next invoice",
                BillingFormatting.Amount(back, quote.Currency),
                isLead: true));

            if (quote.NextChargeAt is { } at)
            {
                stack.Children.Add(AmountRow(
                    "Next bill on " + BillingFormatting.Date(at),
                    BillingFormatting.Amount(quote.NextChargeCents, quote.Currency)));
            }
        }
        else
        {
            stack.Children.Add(BillingUi.Text(
                viewModel.Quote is null
                    ? "We couldn't work out what comes back, so there is nothing to confirm yet."
                    : viewModel.Quantity == 1
                        ? "Nothing comes back for this one — it was already paid for this period."
                        : "Nothing comes back for these — they were already paid for this period.",
                "IxdalorBodyMd",
                "IxdalorTextSecondaryBrush",
                wrap: true));
        }

        return BillingUi.Card(stack);
    }

    /// <summary>A spinner beside a line of quiet wording, for a quote in flight.</summary>
    private static UIElement Working(string text) => new StackPanel
    {
        Orientation = Orientation.Horizontal,
        Spacing = 8,
        Children =
        {
            BillingUi.Spinner(size: 16),
            BillingUi.Text(text, "IxdalorBodyMd", "IxdalorTextSecondaryBrush", wrap: false),
        },
    };

    /// <summary>
    /// Keep licenses, or remove them too.
    ///
    /// <para>
    /// The affirmative label would mislead - "Keep X" for the destructive path - so
    /// the choice is a pair of radio options whose title names the consequence, not
    /// the commitment button. Picking one only records it: nothing is billed or taken
    /// until this dialog's confirm fires.
    /// </para>
    /// </summary>
    private (Control Control, TextBlock RemoveDetail, TextBlock? TrialBillFooter) LicenseFate()
    {
        RadioButton Option(string title, TextBlock detail, bool stopsPaying)
        {
            var body = new StackPanel { Spacing = 2 };
            body.Children.Add(BillingUi.Text(title, "IxdalorBodyMdBold", "IxdalorNeutral0Brush"));
            body.Children.Add(detail);

            var radio = new RadioButton
            {
                GroupName = "LicenseFate",
                Content = body,
                IsChecked = _viewModel.AlsoStopPaying == stopsPaying,
            };
            // The title alone names the option for screen readers; the detail text beside it
            // changes with the quote and would make the name shift.
            AutomationProperties.SetName(radio, title);
            // Only Checked is handled: in a group, checking one option unchecks the other, so one
            // handler per option keeps AlsoStopPaying in step.
            radio.Checked += (_, _) => _viewModel.AlsoStopPaying = stopsPaying;
            return radio;
        }

        var removeDetail = BillingUi.Text(string.Empty, "IxdalorCaptionMd", "IxdalorTextSecondaryBrush", wrap: true);

        var stack = new StackPanel { Spacing = 8 };
        stack.Children.Add(BillingUi.Text("What happens to the license", "IxdalorLabelSmBold", "IxdalorTextSecondaryBrush"));

        // Only reached when the view model offers stopping payment, which this cast assumes always
        // comes with a TakeBack change; any other change would throw here.
        var change = (BillingChange.TakeBack)_viewModel.Change;
        stack.Children.Add(Option("Keep the license", BillingUi.Text(change.KeepDetail, "IxdalorCaptionMd", "IxdalorTextSecondaryBrush", wrap: true), stopsPaying: false));
        stack.Children.Add(Option("Remove the license too", removeDetail, stopsPaying: true));
        TextBlock? trialBillFooter = null;
        if (change.TrialEndsAt is not null)
        {
            trialBillFooter = BillingUi.Text(
                string.Empty, "IxdalorBodyMd", "IxdalorTextPrimaryBrush", wrap: true);
            trialBillFooter.Margin = new Thickness(0, 4, 0, 0);
            stack.Children.Add(trialBillFooter);
        }

        return (
            new ContentControl
            {
                Content = stack,
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
            },
            removeDetail,
            trialBillFooter);
    }

    // This view's job is only to join the quote's numbers to the change's own
    // sentence and to say what is still missing.
    private string RemoveDetail()
    {
        // Same assumption as in LicenseFate: Update calls this only when the license-fate section
        // was built.
        var change = (BillingChange.TakeBack)_viewModel.Change;
        var keepNothing = change.RemoveDetail;
        if (change.TrialEndsAt is not null)
        {
            // A credit quote is meaningless during a trial: the trial is not
            // prorated, and "$0.00 credited" to someone who was not charged
            // reads like a refund. The trial copy (TrialBillFooter) says when
            // the bill begins.
            return keepNothing;
        }

        // Without a quote the sentence still says why nothing can be chosen yet, and whether an
        // answer is still on its way.
        if (_viewModel.Quote is not { } quote)
        {
            return _viewModel.IsQuoting
                ? $"{keepNothing} Working out your credit…"
                : $"{keepNothing} We couldn't work out your credit, so this can't be chosen yet.";
        }

        var sentences = new System.Collections.Generic.List<string> { keepNothing };
        // A zero or missing credit both read as already paid, so no "$0.00 credited" line appears.
        sentences.Add(
            _viewModel.CreditBackCents is { } back && back > 0
                ? $"You're credited {BillingFormatting.Amount(back, quote.Currency)} on your next invoice."
                : "It was already paid for this period, so nothing comes back.");
        if (quote.NextChargeAt is { } when)
        {
            sentences.Add(
                $"Next bill: {BillingFormatting.Amount(quote.NextChargeCents, quote.Currency)} on {BillingFormatting.Date(when)}.");
        }

        return string.Join(" ", sentences);
    }

    /// <summary>
    /// What this trial change says about the bill the trial ends in.
    /// </summary>
    private string? TrialBillFooter()
    {
        var quote = _viewModel.Quote;

        switch (_viewModel.Change)
        {
            // The order of these two cases matters: the first has a when clause, so it takes the
            // stop-paying choice and the second catches the keep choice on the same trial change.
            // Swapping them would hide the stop-paying bill.
            case BillingChange.TakeBack { MayStopPaying: true, Price: { } offer, TrialEndsAt: { } trialEndsAt } when
                _viewModel.AlsoStopPaying:
                return quote is null
                    ? null
                    : BillingCopy.BillFromTrialEnd(
                        quote.TrialEndsAt ?? trialEndsAt,
                        quote.NextChargeCents,
                        quote.Currency,
                        offer);

            case BillingChange.TakeBack { MayStopPaying: true, Price: { } offer, TrialEndsAt: { } keepEnd } take:
                // Keeping the license needs no quote: the bill at trial end comes from what the
                // change already carries, and without that figure nothing is said.
                return take.TrialSpend is { } spend
                    ? BillingCopy.BillFromTrialEnd(keepEnd, spend.Cents, spend.Currency, offer)
                    : null;

            case BillingChange.ReleaseSpare { TrialEndsAt: { } releaseEnd, Price: var releasePrice }:
                // The quote's own instant first, so the footer and the
                // remove-detail agree about the same bill.
                return quote is null
                    ? null
                    : BillingCopy.BillFromTrialEnd(
                        quote.TrialEndsAt ?? releaseEnd,
                        quote.NextChargeCents,
                        quote.Currency,
                        releasePrice);

            default:
                return null;
        }
    }

    private static Grid AmountRow(string label, string value, bool isLead = false)
    {
        var grid = BillingUi.WithColumns(
            new Grid { ColumnSpacing = 8 },
            BillingUi.Star,
            BillingUi.Auto);

        grid.Children.Add(BillingUi.Text(
            label,
            isLead ? "IxdalorBodyMdBold" : "IxdalorBodyMd",
            isLead ? "IxdalorNeutral0Brush" : "IxdalorTextSecondaryBrush",
            wrap: false));

        var amount = BillingUi.Text(
            value,
            isLead ? "IxdalorH3" : "IxdalorBodyMd",
            isLead ? "IxdalorNeutral0Brush" : "IxdalorTextSecondaryBrush",
            wrap: false);
        Grid.SetColumn(amount, 1);
        grid.Children.Add(amount);

        return grid;
    }

    /// <summary>
    /// A missed quote, and the one thing that resolves it.
    ///
    /// <para>
    /// A failed quote used to leave this dialog as nothing but a disabled commit
    /// button and a strip at the bottom — the control at the point of dismissal,
    /// reporting a failure sitting anywhere but beside that control.
    /// </para>
    /// </summary>
    private UIElement RetryQuoteRow(string failure) => BillingUi.Row(
        BillingUi.Text(failure, "IxdalorBodyMd", "IxdalorStatusErrorTextBrush", wrap: true),
        BillingUi.LinkButton("Try again", () => _viewModel.QuoteChangeAsync()));

    /// <summary>
    /// The discount code box and its Apply button; Enter in the box applies too.
    /// </summary>
    private (FrameworkElement Row, TextBox Code, Button Apply) DiscountEntry()
    {
        var code = new TextBox { PlaceholderText = "Discount code" };
        var apply = BillingUi.Button("Apply", false, () => _viewModel.ApplyDiscountCodeAsync());

        code.TextChanged += (_, _) => _viewModel.DiscountCode = code.Text;
        code.KeyDown += (_, e) =>
        {
            if (e.Key == VirtualKey.Enter)
            {
                e.Handled = true;
                // The Enter key bypasses the Apply button, so it applies even while that button is
                // disabled; the view model has to refuse an empty or ineditable code itself.
                // Handled stops the key reaching the dialog, which could otherwise take Enter as
                // confirm.
                _ = _viewModel.ApplyDiscountCodeAsync();
            }
        };

        var grid = BillingUi.WithColumns(
            new Grid { ColumnSpacing = 8 },
            BillingUi.Star,
            BillingUi.Auto);

        grid.Children.Add(code);
        Grid.SetColumn(apply, 1);
        grid.Children.Add(apply);

        return (grid, code, apply);
    }

    /// <summary>
    /// Brings the discount entry and the applied code up to date in this
    /// already-built dialog.
    /// </summary>
    private void UpdateDiscount()
    {
        var viewModel = _viewModel;
        if (_discountEntry is null || _code is null || _apply is null || _codeFailure is null)
        {
            return;
        }

        var editable = viewModel.CanEditDiscountCode;

        // Once a code is applied the entry collapses and the badge below takes its place in the
        // same stack.
        _discountEntry.Visibility = viewModel.AppliedCode is null ? Visibility.Visible : Visibility.Collapsed;
        // The text is written back only when it differs, because the box's TextChanged handler
        // pushes every edit into the view model; an unconditional write would retrigger it each
        // Update and could move the caret.
        if (_code.Text != viewModel.DiscountCode)
        {
            _code.Text = viewModel.DiscountCode;
        }
        _code.IsEnabled = editable;
        // A code of only spaces counts as empty, so Apply stays off until there is something to
        // send.
        var canApply = editable && viewModel.DiscountCode.Trim().Length > 0;
        _apply.IsEnabled = canApply;
        _apply.Opacity = canApply ? 1 : 0.6;

        Fill(_discountApplied, viewModel.AppliedCode is { } code
            ? new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 8,
                Children =
                {
                    BillingUi.Text("Code " + code + " applied", "IxdalorBodyMd", "IxdalorTextPrimaryBrush", wrap: false),
                    BillingUi.LinkButton("Remove", () => viewModel.ClearDiscountCodeAsync(), "IxdalorBlue300Brush", editable),
                },
            }
            : null);

        _codeFailure.Text = viewModel.CodeFailure ?? string.Empty;
        _codeFailure.Visibility = viewModel.CodeFailure is null ? Visibility.Collapsed : Visibility.Visible;
    }

    private (ComboBox Combo, TextBox Comment, FrameworkElement Section) ReasonSection()
    {
        var reasons = Enum.GetValues<CancellationReason>();

        var reason = new ComboBox
        {
            PlaceholderText = "Pick one",
            ItemsSource = reasons.Select(CancellationReasons.Label).ToList(),
            HorizontalAlignment = HorizontalAlignment.Stretch,
        };
        AutomationProperties.SetName(reason, "Why are you canceling?");
        reason.SelectionChanged += (_, _) =>
            _viewModel.Reason = reason.SelectedIndex < 0 ? null : reasons[reason.SelectedIndex];

        var comment = new TextBox
        {
            AcceptsReturn = true,
            TextWrapping = TextWrapping.Wrap,
            MinHeight = 56,
            MaxHeight = 104,
        };
        comment.TextChanged += (_, _) => _viewModel.Comment = comment.Text;

        var stack = new StackPanel { Spacing = 8 };
        stack.Children.Add(BillingUi.Text("Why are you canceling?", "IxdalorLabelSmBold", "IxdalorTextSecondaryBrush"));
        stack.Children.Add(reason);
        stack.Children.Add(comment);

        return (reason, comment, stack);
    }

    private UIElement CardRequirement()
    {
        var couldNotCheck = _viewModel.CouldNotCheckForCard;

        var stack = new StackPanel { Spacing = 2 };
        stack.Children.Add(BillingUi.Text(
            couldNotCheck
                ? "We couldn't check whether this workspace has a card."
                : "This workspace has no card on file.",
            "IxdalorBodyMdBold",
            "IxdalorNeutral0Brush",
            wrap: true));
        stack.Children.Add(BillingUi.Text(
            couldNotCheck
                ? "Nothing is charged until we can, so this is on hold. Close this and try again."
                : "Stripe's form opens in your browser. Come back here when you're done — this stays open, and the button below comes alive once the card is on file.",
            "IxdalorBodyMd",
            "IxdalorTextSecondaryBrush",
            wrap: true));
        // When the card check itself failed, adding a card is not offered; the dialog asks to
        // close and retry instead.
        if (!couldNotCheck)
        {
            AddCardButton(stack, "Add a card");
        }

        return BillingUi.Notice(BillingTone.Warning, CardGlyph, stack, null, 14);
    }

    private UIElement FailureRow(string failure)
    {
        var stack = new StackPanel { Spacing = 6 };
        stack.Children.Add(BillingUi.Text(failure, "IxdalorBodyMd", "IxdalorStatusErrorTextBrush", wrap: true));

        // Only some failures are fixed by a different card, so the button appears just for those.
        if (_viewModel.FailureOffersNewCard)
        {
            AddCardButton(stack, "Add a different card");
        }

        return stack;
    }

    /// <summary>
    /// The button that walks the card requirement, or the spinner standing where
    /// it was while that is in flight, followed by the setup error if there is one.
    /// </summary>
    private void AddCardButton(Panel into, string title)
    {
        // While card setup is running the button is swapped for a spinner in the same place, so it
        // cannot be pressed twice.
        FrameworkElement control = _viewModel.IsCardSetupBusy
            ? BillingUi.Spinner(size: 16)
            : BillingUi.Button(title, true, () => _viewModel.AddCardAsync());

        control.Margin = new Thickness(0, 6, 0, 0);
        into.Children.Add(control);

        if (_viewModel.CardSetupError is { } error)
        {
            into.Children.Add(BillingUi.Text(error, "IxdalorCaptionMd", "IxdalorStatusErrorTextBrush", wrap: true));
        }
    }

    /// <summary>
    /// Each slot starts collapsed and stays so until Fill gives it content.
    /// </summary>
    private static ContentControl Slot() => new()
    {
        HorizontalContentAlignment = HorizontalAlignment.Stretch,
        Visibility = Visibility.Collapsed,
    };

    /// <summary>
    /// <see cref="Slot"/> begins collapsed, since a section exists only while it
    /// has something to say; this is how it says something.
    /// </summary>
    private static void Fill(ContentControl slot, UIElement? content)
    {
        slot.Content = content;
        // Null content both empties and collapses the slot, so a section with nothing to say takes
        // no space.
        slot.Visibility = content is null ? Visibility.Collapsed : Visibility.Visible;
    }
}
