/*
 * Builds a membership's license title, status, subtitle and explanation once, in the constructor.
 * The text comes from the membership's LicenseSummary, its optional License record and a few
 * membership flags. The subtitle and explanation both depend on whether a trial end was found. The
 * explanation takes the first matching case in priority order.
 */
namespace Ixdalor.Features.Billing.Core
{
    public sealed class ManagedLicenseCopy
    {
        public ManagedLicenseCopy(BillingMembership membership)
        {
            string company = membership.Workspace.DisplayName;
            LicenseSummary summary = membership.LicenseSummary;
            // None, and any other state without a tier, falls back to "No license".
            Title = summary.TierName ?? "No license";
            // A missing License or any unlisted status leaves Status null.
            string? status = membership.License?.Status switch
            {
                Ixdalor.Core.Subscription.SubscriptionStatus.Active => "Active",
                Ixdalor.Core.Subscription.SubscriptionStatus.Trialing => "Trial",
                Ixdalor.Core.Subscription.SubscriptionStatus.Canceled => "Canceled",
                _ => null
            };

            Status = status;
            // Set only when a license is assigned and the License record is trialing; a null
            // TrialEnd also gives null.
            System.DateTimeOffset? explicitTrialEnd = !(summary is LicenseSummary.None)
                && membership.License is { Status: Ixdalor.Core.Subscription.SubscriptionStatus.Trialing } license
                ? license.TrialEnd
                : null;

            Subtitle = explicitTrialEnd is { } trialEnd
                ? BillingCopy.PartOfTrial(membership.TrialPayer, trialEnd)
                : summary is LicenseSummary.None ? "Nothing assigned to you here" : "Assigned by " + company;
            // A license pointing at another subscription outranks every other case, including an
            // active trial.
            if (membership.LicenseNamesAnotherSubscription)
            {
                Explanation = "Your license belongs to a subscription " + company + " is no longer on. Contact support to fix it.";
            }
            else if (explicitTrialEnd is { })
            {
                Explanation = BillingCopy.PaidByOthersTrial(membership.TrialPayer);
            }
            else if (!(summary is LicenseSummary.None))
            {
                Explanation = "Your license is managed by admins on this workspace.";
            }
            else if (membership.PlanEndedHere)
            {
                // Reached only when summary is None, so this explains why no license is assigned.
                Explanation = "The plan for " + company + " has ended, so your license stopped. An admin needs to choose a new plan.";
            }
            else
            {
                Explanation = "You don't have a license in " + company + " yet. Ask an admin or manager for one.";
            }
        }

        public string Title { get; }
        public string? Status { get; }
        public string Subtitle { get; }
        public string Explanation { get; }
    }
}
