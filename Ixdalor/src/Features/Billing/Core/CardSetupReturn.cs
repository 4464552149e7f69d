using Ixdalor.Core;

namespace Ixdalor.Features.Billing.Core;

/// <summary>The <c>/billing/card/return</c> hop's query, folded into its two outcomes.</summary>
public abstract record CardSetupReturn
{
    public const string ReturnPath = "/billing/card/return";

    /// <summary>
    /// The private constructor keeps Finished and Cancelled the only cases, so a switch over them
    /// is complete.
    /// </summary>
    private CardSetupReturn()
    {
    }

    /// <summary><c>null</c> when the query carries neither a completed session nor a cancel marker.</summary>
    public static CardSetupReturn FromQuery(Uri uri) =>
        DeepLink.QueryValue(uri, "session_id") is { Length: > 0 } session ? new Finished(session) :
        DeepLink.QueryValue(uri, "status") == "cancelled" ? new Cancelled() :
        null;

    public sealed record Finished(string SessionId) : CardSetupReturn;
    public sealed record Cancelled : CardSetupReturn;
}
