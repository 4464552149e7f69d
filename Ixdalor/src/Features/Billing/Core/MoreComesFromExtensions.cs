namespace Ixdalor.Features.Billing.Core;

/// <summary>
/// The "More comes from..." lines, which differ only by who handles the billing.
/// </summary>
public static class MoreComesFromExtensions
{
    /// <summary>
    /// Any value other than Support gets the admin sentence; stock is expected without a trailing
    /// period.
    /// </summary>
    public static string Sentence(this MoreComesFrom from, string stock) => from == MoreComesFrom.Support
        ? $"{stock}. This workspace's licenses come through its purchase order, so contact support to add more."
        : $"{stock}, and buying more is up to this workspace's admins.";
}
