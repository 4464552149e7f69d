using System.Collections.Generic;
using Ixdalor.Core.Subscription;

namespace Ixdalor.Features.Billing.Core;

/// <summary>
/// Owner is required here; BillingWorkspace falls back to empty lists and nulls only when the whole
/// detail is absent.
/// </summary>
public sealed record WorkspaceBillingDetail(
    BillingPerson Owner,
    IReadOnlyList<BillingPerson> Admins,
    WorkspaceSubscription? Subscription,
    DunningNotice? Dunning,
    IReadOnlyList<LicensePool> Pools,
    int? LicenseRoom,
    int? LicenseShortfall = null);

/// <summary>
/// What a pool of seats costs over a billing interval.
/// </summary>
public sealed record LicenseSpend(long Cents, string Currency, BillingInterval Interval);
