using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalor.Features.Billing.Core;

/// <summary>One action a notice offers.</summary>
public sealed record BillingNoticeAction(
    BillingNoticeActionKind Kind, string Title, bool IsPrimary = true, string? Email = null);

/// <summary>A Ixdalor server error, already taken apart into its message and its machine code.</summary>
public sealed record BillingServerError(string Message, string Code);

/// <summary>
/// Why a change the customer confirmed did not go through, in a kind the windows can branch on.
/// The kind is taken from the server's error code rather than from the text of its message.
/// </summary>
public abstract record BillingRefusal
{
    const string BadRequestPrefix = "BadRequest: ";

    /// <summary>
    /// The private constructor keeps the nested records as the only kinds, so the switches below
    /// can rely on a closed set.
    /// </summary>
    BillingRefusal() { }

    public sealed record QuoteExpired : BillingRefusal;

    /// <summary>A change like this one has already been made.</summary>
    public sealed record AlreadyMade : BillingRefusal;

    /// <summary>
    /// The server's own sentence is kept so the message can add advice after it.
    /// </summary>
    public sealed record CardDeclined(string Sentence) : BillingRefusal;

    public sealed record Other(string Sentence) : BillingRefusal;

    public static BillingRefusal Classify(IReadOnlyList<BillingServerError> errors)
    {
        // The first error carrying a known code decides the kind, even if other errors come before
        // or after it with unknown codes.
        foreach (var error in errors)
        {
            switch (error.Code)
            {
                case "QUOTE_EXPIRED": return new QuoteExpired();
                case "ALREADY_MADE": return new AlreadyMade();
                case "CARD_DECLINED": return new CardDeclined(error.Message);
            }
        }

        // The prefix is removed only when it leads the message, and the comparison is ordinal so
        // culture cannot change the match.
        var reasons = errors.Select(error => error.Message.StartsWith(BadRequestPrefix, StringComparison.Ordinal)
            ? error.Message[BadRequestPrefix.Length..]
            : error.Message);

        // With no errors at all this yields an Other with an empty sentence.
        return new Other(string.Join(" ", reasons));
    }

    /// <summary>The sentence to show for this refusal.</summary>
    public string Message => this switch
    {
        QuoteExpired =>
            "The price changed while this was open. Check the new figure below and confirm again.",
        AlreadyMade =>
            "This change may already have gone through. Close this and check the page before trying again.",
        CardDeclined(var sentence) => $"{sentence} Add a different card and try again.",
        Other(var sentence) => sentence,
        _ => throw new InvalidOperationException()
    };
}

/// <summary>
/// The outcome codes recorded for a confirmed change, and the code that goes with each refusal.
/// </summary>
public static class BillingCommitOutcome
{
    public const string Committed = "committed";
    public const string PartlyDone = "partly_done";
    public const string QuoteExpired = "quote_expired";
    public const string AlreadyMade = "already_made";
    public const string CardDeclined = "card_declined";
    public const string ServerRefused = "server_refused";
    public const string NotAnswered = "not_answered";

    /// <summary>
    /// A null refusal means the server never answered; every refusal without its own code,
    /// including Other, is recorded as server_refused.
    /// </summary>
    public static string For(BillingRefusal? refusal) => refusal switch
    {
        BillingRefusal.QuoteExpired => QuoteExpired,
        BillingRefusal.AlreadyMade => AlreadyMade,
        BillingRefusal.CardDeclined => CardDeclined,
        null => NotAnswered,
        _ => ServerRefused,
    };
}
