/*
 * Billing enums for plans, invoices, cards, discounts, notices, cancellation reasons and workspace
 * roles.
 */
namespace Ixdalor.Features.Billing.Core;

public enum BillingInterval { Day, Week, Month, Year }

public enum BillingNoticeActionKind { UpdateCard, KeepPlan, SeePlans, CopyEmail, ContactSupport }

public enum BillingTone { Info, Warning, Error, Neutral }

/// <summary>
/// Members are in a different order from Ixdalor.GraphQL.CancellationFeedback, so converting
/// between the two needs a name mapping rather than a numeric cast.
/// </summary>
public enum CancellationReason
{
    TooExpensive,
    MissingFeatures,
    SwitchedService,
    Unused,
    TooComplex,
    LowQuality,
    CustomerService,
    Other,
}

public enum CardExpiry { Valid, ExpiringSoon, Expired }

/// <summary>
/// Unrecognized has no counterpart in Ixdalor.GraphQL.DiscountDuration.
/// </summary>
public enum DiscountRun { Once, Repeating, Forever, Unrecognized }

public enum InvoiceState { Open, Paid, Uncollectible }

public enum LicenseCardAction { None, ChangePlan, ManageTeamLicenses }

public enum MoreComesFrom { Admins, Support }

public enum PlanAction
{
    Current,
    ChooseFree,
    SwitchBillingPeriod,
    LeaveEarlierPrice,
    KeepTrialTier,
    AddCardToKeepTrialTier,
    CancelPlan,
    CancelTrial,
    Choose,
}

public enum TeamLicensesUnlock { AddCard, Upgrade }

public enum WorkspaceRole { Admin, Manager, Member }
