using Ixdalor.Core.Subscription;

namespace Ixdalor.Features.Billing.Core;

/// Everything the viewer needs to know about a workspace they belong to.
///
/// The viewer's role and the billing records, alongside the permissions the page draws
/// from them: the page never works out "can this viewer do X" by checking a role inline,
/// so an answer here means one thing in one place.
///
/// A record rather than a class: the page re-reads this wholesale on every refetch, and
/// the equality here is what lets it find out there was nothing to change.
public sealed record BillingMembership(
    string Id,
    WorkspaceRole Role,
    bool IsUnsubscribed,
    bool DidAcknowledgeUnsubscribe,
    BillingLicense? License,
    BillingWorkspace Workspace)
{
    // ----- licences -----

    /// Holds a licence at all -- before asking whether it works.
    public bool HoldsLicense => License is not null;

    /// <summary>
    /// A licence counts as live only when its status is honoured; holding one with a lapsed status
    /// still leaves this false.
    /// </summary>
    public bool HoldsLiveLicense => License?.Status.IsHonoured() == true;

    /// Holds a licence, but one that names some other subscription than the one the
    /// workspace's plan runs on.
    public bool LicenseNamesAnotherSubscription =>
        License is { } license && Workspace.IsOnAPlan &&
        Workspace.Subscription is { } subscription && license.SubscriptionId != subscription.Id;

    /// How many licences in use aren't the viewer's own live one.
    public int LicensesBoughtForOthers => Math.Max(0, Workspace.LicensesInUse - (HoldsLiveLicense ? 1 : 0));

    /// <summary>
    /// Admins never count as paid for by the workspace, even with a live licence, since they are
    /// the ones changing the bill.
    /// </summary>
    public bool IsPaidForByWorkspace => HoldsLiveLicense && !CanChangeTheBill;

    // ----- what the viewer can do -----

    public bool CanChangeTheBill => Role.ChangesTheBill();

    /// Buying or returning seats, which moves money. It is not the same as
    /// <see cref="CanChangeTheBill"/>: on a purchase order the pool's size is fixed, so an
    /// order isn't something the plan page can offer.
    public bool CanChangeLicenseCount => CanChangeTheBill && !Workspace.IsPurchaseOrder;

    /// Offering a plan change -- only where the licence count can change and there is no
    /// support case to resolve first.
    public bool CanOfferPlanChange => CanChangeLicenseCount && SupportCase is null;

    /// Assigning seats -- adds that don't move money, so managers too.
    public bool CanAssignLicenses => Role.CanAssignLicenses();

    /// Where more licences come from: support on a purchase order, the admins otherwise.
    public MoreComesFrom MoreLicensesComeFrom =>
        Workspace.IsPurchaseOrder ? MoreComesFrom.Support : MoreComesFrom.Admins;

    /// An admin picking whether an invitee joins as one of them or as someone who uses
    /// the licence they're given -- offered on enterprise workspaces only.
    public bool CanChooseRoles => Role.ChoosesRoles() && Workspace.IsEnterprise;

    /// Inviting and withdrawing -- left to the roles that choose roles.
    public bool CanWithdrawInvites => Role.ChoosesRoles();

    /// Manage team plans — seats beyond the viewer’s own licence. Blocked when the viewer
    /// holds a licence on another subscription (nothing to top up until they move). The
    /// page still blocks reads/writes if the server says no.
    public bool CanManageTeamLicenses(bool hasDefaultCard)
    {
        // A licence on another subscription blocks this before any role or card check, so managers
        // are stopped too.
        if (!CanAssignLicenses || LicenseNamesAnotherSubscription) return false;
        // Where seats can be bought but the workspace won't sell them without a card,
        // non-enterprise admins are refused here.
        if (!Workspace.SellsLicenses(hasDefaultCard) &&
            CanChangeLicenseCount &&
            !Workspace.IsEnterprise)
            return false;
        // Managers, enterprise admins and admins with their own live licence pass; an admin with
        // no live licence on a card-selling plan does not.
        return !CanChangeLicenseCount ||
               Workspace.IsEnterprise ||
               HoldsLiveLicense;
    }

    /// The workspace's licences on other people's seats -- the case where having a
    /// licence of your own can't be the test for whether there is anything to charge.
    public bool HasOtherTeamLicenses => Workspace.LicensesOwned > (HoldsLiveLicense ? 1 : 0);

    /// Shows the per-person tier picker: only where a plan change is on offer and nobody
    /// else on the team holds a licence.
    public bool OffersTierPicker => CanOfferPlanChange && !HasOtherTeamLicenses;

    /// Team licences would be manageable with a default card, but aren't without one.
    public bool NeedsCardForTeamLicenses => !CanManageTeamLicenses(false) && CanManageTeamLicenses(true);

    /// Who a just-started trial will be billed to, for the confirm-sheet line before
    /// the subscription exists to say so. The owner's name, or the workspace's own when
    /// there is no owner to name.
    public string TrialPayer => Workspace.Owner?.DisplayName ?? Workspace.DisplayName;

    // ----- banner -----

    /// The viewer held a licence that no longer works, and the workspace isn't on a plan
    /// to take its place.
    public bool PlanEndedHere => HoldsLicense && !HoldsLiveLicense && !Workspace.IsOnAPlan;

    // ----- Display helpers -----

    /// True if the viewer can't manage the workspace's billing — members who see the
    /// collapsed "managed by" view instead of full billing controls.
    public bool IsManagedByOthers => !CanChangeTheBill && !CanAssignLicenses;

    /// The single fault the fold should name, or null when there's nothing to name.
    public SupportCase? SupportCase
    {
        get
        {
            // Checked first, so a licence on another subscription is the one case named even when
            // the no-licence case would also hold.
            if (LicenseNamesAnotherSubscription)
                return new SupportCase.LicenseOnAnotherSubscription(Workspace.PlanTierName);
            // An admin on a non-enterprise plan with no live licence of their own; purchase orders
            // never reach this case.
            if (CanChangeLicenseCount && !Workspace.IsEnterprise && Workspace.IsOnAPlan && !HoldsLiveLicense)
                return new SupportCase.NoLicenseOnThePlan(Workspace.PlanTierName);
            return null;
        }
    }

    /// The viewer's own licence in words, or None when they don't hold a working one.
    public LicenseSummary LicenseSummary
    {
        get
        {
            // No price means nothing to name, so a live licence without one still reads as None.
            if (License is not { } license || license.Price is not { } price || !HoldsLiveLicense)
                return new LicenseSummary.None();
            // Payment failure outranks every other wording, even when the workspace pays.
            if (license.HasPaymentFailure) return new LicenseSummary.PaymentFailed(price.ProductName);
            if (IsPaidForByWorkspace) return new LicenseSummary.PaidByWorkspace(price.ProductName);
            // The clock is read here, so the summary can change between reads with no change to
            // the record.
            if (license.TrialDaysRemaining(DateTimeOffset.Now) is { } days)
                return new LicenseSummary.TrialByViewer(price.ProductName, days);
            return new LicenseSummary.PaidByViewer(price);
        }
    }

    /// The workspace's kind, and a managed-licence chip for viewers who don't manage
    /// its billing.
    public IReadOnlyList<string> HeaderChips
    {
        get
        {
            var chips = new List<string>();
            if (Workspace.KindChip is { } kind) chips.Add(kind);
            if (IsManagedByOthers) chips.Add("Managed license");
            return chips;
        }
    }

    /// Who sits under the name in the header: the member count, led by ownership or, for
    /// someone else's workspace, the viewer's role.
    public string HeaderSubtitle
    {
        get
        {
            string count = BillingFormatting.MemberCount(Workspace.MemberCount);
            return Workspace.IsOwnedByViewer
                ? "You own this workspace · " + count
                : Role.DisplayName() + " · " + count;
        }
    }
}
