namespace Ixdalor.Features.Billing.Core;

/// <summary>One plan card, laid out for a given interval and workspace state.</summary>
/// <param name="Name">The plan's name.</param>
/// <param name="Price">The price shown on the card.</param>
/// <param name="Footnote">The small line under the price: what annual works out to per month, or
/// what the plan costs if billed annually.</param>
/// <param name="Badge">"CURRENT TRIAL", "CURRENT PLAN", or nothing.</param>
/// <param name="Note">What the workspace is on now and what changes, one sentence at most.</param>
/// <param name="Ending">How this card ends.</param>
/// <param name="IsRecommended">Whether the card is the recommended one.</param>
public sealed record PlanCard(
    string Name,
    BillingPrice? Price,
    string? Footnote,
    string? Badge,
    string? Note,
    PlanCardEnding Ending,
    bool IsRecommended);
