/*
 * Models a closed set of license states as nested records under one abstract record. Three
 * computed properties pattern-match on the concrete state to produce a tier name, header text and
 * row text. A fourth property flags the payment-failure state.
 */
namespace Ixdalor.Features.Billing.Core
{
    public abstract record LicenseSummary
    {
        /// <summary>
        /// The private constructor means only these nested records can derive from LicenseSummary,
        /// so each switch's `_` arm only catches None.
        /// </summary>
        private LicenseSummary()
        {
        }

        public sealed record None() : LicenseSummary;

        public sealed record PaidByViewer(BillingPrice Price) : LicenseSummary;

        public sealed record TrialByViewer(string Tier, int DaysRemaining) : LicenseSummary;

        public sealed record PaidByWorkspace(string Tier) : LicenseSummary;

        public sealed record PaymentFailed(string Tier) : LicenseSummary;

        public string? TierName
            => this switch
            {
                PaidByViewer viewerPaid => viewerPaid.Price.ProductName,
                TrialByViewer trial => trial.Tier,
                PaidByWorkspace workspacePaid => workspacePaid.Tier,
                PaymentFailed failed => failed.Tier,
                _ => null
            };

        /// <summary>
        /// Unlike TierName and RowText, None gets fallback text here instead of null. For
        /// TrialByViewer("Pro", 3) this yields "Pro · " plus whatever BillingCopy.DaysLeft(3)
        /// returns.
        /// </summary>
        public string? HeaderText
            => this switch
            {
                PaidByViewer viewerPaid => BillingFormatting.TierAndPrice(viewerPaid.Price),
                TrialByViewer trial => trial.Tier + " · " + BillingCopy.DaysLeft(trial.DaysRemaining),
                PaidByWorkspace workspacePaid => workspacePaid.Tier,
                PaymentFailed failed => failed.Tier + " · payment failed",
                _ => "No license here"
            };
        /// <summary>
        /// Matches TierName except for the workspace-paid and failed states, which append a suffix.
        /// </summary>
        public string? RowText
            => this switch
            {
                PaidByViewer viewerPaid => viewerPaid.Price.ProductName,
                TrialByViewer trial => trial.Tier,
                PaidByWorkspace workspacePaid => workspacePaid.Tier + ", workspace pays",
                PaymentFailed failed => failed.Tier + " · payment failed",
                _ => null
            };

        public bool IsWarning
            => this is PaymentFailed;
    }
}
