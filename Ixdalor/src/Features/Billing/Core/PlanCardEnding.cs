/*
 * Closed set of plan card endings: text plus button, text alone, or a possibly disabled button.
 */
using Ixdalor.Core.Subscription;
namespace Ixdalor.Features.Billing.Core;

public abstract record PlanCardEnding
{
    PlanCardEnding()
    {
    }

    public sealed record StatementAndButton(string Text, string Title) : PlanCardEnding;
    public sealed record Statement(string Text) : PlanCardEnding;

    public sealed record Button(string Title, bool IsEnabled) : PlanCardEnding;
}
