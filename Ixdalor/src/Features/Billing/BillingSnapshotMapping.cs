/*
 * Turns the GraphQL-generated billing query results into the Billing core records, and maps a few
 * core enums back to their wire enums for requests. Snapshot and Selection both build rows through
 * Membership and Workspace, and only Selection adds the per-workspace WorkspaceBillingDetail.
 * Roster maps the licence pools first so that pending invites can find their price by id. Small
 * shared helpers normalise wire values: Price, Role, Status and Tier convert enums and prices,
 * unknown roles and intervals fall to a default or null, unparseable URLs become null, and epoch
 * seconds become DateTimeOffset. The class holds no state.
 */
using Ixdalor.Features.Billing.Core;
using Ixdalor.GraphQL;

namespace Ixdalor.Features.Billing;

/// <summary>The one place the GraphQL-generated graph becomes cached facts.</summary>
internal static partial class BillingSnapshotMapping
{
    /// <summary>
    /// Every membership here gets a null detail, so the workspaces in a snapshot carry no owner,
    /// admin or pool data. The viewer's own id decides which workspaces the viewer owns.
    /// </summary>
    public static BillingSnapshot Snapshot(IBillingMemberships_Me me) =>
        new(Id(me.Id), me.DisplayName, me.WorkspaceUsers
            .Select(fields => Membership(fields, me.Id, null))
            .ToList());

    /// <summary>
    /// Produces the same membership shape as Snapshot, plus the workspace's billing detail. The
    /// caller passes the viewer id because ownership is checked against it.
    /// </summary>
    public static BillingMembership Selection(IBillingWorkspaceDetail_Me_WorkspaceUser workspaceUser, Guid viewerId) =>
        Membership(workspaceUser, viewerId, Detail(workspaceUser.WorkspaceBilling));

    /// <summary>
    /// The viewer's row in one workspace. A licence stands only where the server names a
    /// subscription for it; whether it works is the server's own answer.
    /// </summary>
    private static BillingMembership Membership(
        IBillingMembershipFields fields, Guid viewerId, WorkspaceBillingDetail? detail) =>
        new(Id(fields.Id), Role(fields.Role), fields.UnsubscribedAt is not null,
            fields.UserAckUnsubscribedAt is not null,
            fields.Subscription is { } subscription
                ? new BillingLicense(subscription.Id, Status(subscription.Status), fields.LicenseWorks,
                    fields.LicenseWorksUntil, Epoch(subscription.TrialEnd),
                    fields.Price is { } price ? Price(price) : null!)
                : null,
            Workspace(fields.Workspace, viewerId, detail));

    /// <summary>
    /// IsOwner is true only when the workspace's OwnerId equals the viewer id. A missing or
    /// relative logo URL becomes null.
    /// </summary>
    private static BillingWorkspace Workspace(
        IBillingWorkspaceFields fields, Guid viewerId, WorkspaceBillingDetail? detail) =>
        new(Id(fields.Id), fields.DisplayName, fields.IsEnterprise, fields.IsPurchaseOrder,
            fields.OwnerId == viewerId, Url(fields.LogoUrl), fields.MemberCount, fields.Subdomain, detail);

    /// <summary>
    /// The owner and each admin become BillingPerson records the same way. Subscription and dunning
    /// stay null when the server sends none, and licence room and shortfall are copied from the
    /// billing block unchanged.
    /// </summary>
    private static WorkspaceBillingDetail Detail(IBillingWorkspaceDetailFields fields) =>
        new(
            new BillingPerson(Id(fields.Owner.Id), fields.Owner.DisplayName, fields.Owner.PrimaryEmail,
                Url(fields.Owner.ProfilePictureUrl)),
            fields.Admins.Select(admin => new BillingPerson(
                Id(admin.Id), admin.DisplayName, admin.PrimaryEmail, Url(admin.ProfilePictureUrl))).ToList(),
            fields.Subscription is { } subscription ? Subscription(subscription) : null,
            fields.Billing.Dunning is { } dunning ? Dunning(dunning) : null,
            fields.LicensePools.Select(Pool).ToList(),
            fields.Billing.LicenseRoom,
            fields.Billing.LicenseShortfall);

    public static LicenseRoster Roster(IWorkspaceLicenses_Workspace workspace, string viewerUserId, bool isEnterprise)
    {
        // Pools are mapped before the holders and invites because invites name their price only by
        // id.
        var pools = workspace.LicensePools.Select(Pool).ToList();
        // Several pools can share one price id, and ToDictionary throws on a duplicate key, so
        // DistinctBy keeps the first pool's price for each id. For example, two pools both priced
        // "p1" give one entry.
        var pricesById = pools.Select(pool => pool.Price)
            .DistinctBy(price => price.Id)
            .ToDictionary(price => price.Id, price => price);

        // An invite records whether it had a PriceId apart from the resolved price. When the id
        // matches no pool price, GetValueOrDefault returns null while that flag stays true.
        return LicenseRoster.Resolve(
            workspace.WorkspaceUsers.Select(user => new LicenseHolder(
                Id(user.Id), Id(user.PublicUser.Id), user.PublicUser.DisplayName, user.PublicUser.PrimaryEmail,
                Url(user.PublicUser.ProfilePictureUrl), Role(user.Role),
                user.Price is { } price ? Price(price) : null)).ToList(),
            workspace.PendingInvites.Select(invite => new LicenseInvite(
                Id(invite.Id), invite.Email, Role(invite.Role), invite.PriceId is not null,
                invite.PriceId is { } priceId ? pricesById.GetValueOrDefault(priceId) : null,
                invite.CreatedAt)).ToList(),
            pools,
            workspace.Billing.LicenseRoom,
            viewerUserId, Id(workspace.OwnerId), isEnterprise,
            workspace.Billing.LicenseShortfall,
            workspace.Billing.ReleasableAboveMinimum);
    }

    /// <summary>Admin and manager keep their role; every other role is written as member.</summary>
    public static WorkspaceUserRole ApiRole(WorkspaceRole role) => role switch
    {
        WorkspaceRole.Admin => WorkspaceUserRole.Admin,
        WorkspaceRole.Manager => WorkspaceUserRole.Manager,
        _ => WorkspaceUserRole.Member,
    };

    /// <summary>
    /// A plan's feature list is its highlighted features followed by its included ones, and a
    /// missing Features block gives an empty list.
    /// </summary>
    public static IReadOnlyList<BillingPlan> Plans(IEnumerable<IBillingProductFields> products) =>
        products.Select(product => new BillingPlan(
            product.Id, product.Name, Tier(product.Metadata.ProductType),
            (product.Features?.Highlighted ?? Array.Empty<string>())
                .Concat(product.Features?.Included ?? Array.Empty<string>()).ToList(),
            product.Prices.Select(Price).ToList())).ToList();

    /// <summary>The dashboard's one payment read. The default card comes first,
    /// the others follow in the order the server returned them.</summary>
    public static WorkspacePaymentDetails PaymentDetails(IWorkspacePaymentSummary_Workspace_StripeCustomer customer)
    {
        // IsDefault comes from comparing each method's id with the customer's default id. A null
        // default id matches no card that has an id.
        var cards = customer.PaymentMethods
            .Select(method => PaymentMethod(method, customer.DefaultPaymentMethodId))
            .ToList();

        // Where keeps the server's order on both sides of the split. For example, [A, B(default),
        // C] becomes [B, A, C].
        var ordered = cards.Where(card => card.IsDefault).Concat(cards.Where(card => !card.IsDefault)).ToList();
        return new WorkspacePaymentDetails(ordered, customer.Email, customer.Name);
    }

    /// <summary>
    /// new Uri throws on a URL it cannot parse as absolute, whereas the Url helper returns null in
    /// that case.
    /// </summary>
    public static CardSetupSession CardSetupSession(ICreateCardSetupSession_Billing_CreateCardSetupSession session) =>
        new(new Uri(session.Url), session.SessionId, session.ExpiresAt);

    /// <summary>Invoices whose status reads as neither open, paid nor
    /// uncollectible are dropped.</summary>
    public static IReadOnlyList<BillingInvoice> Invoices(IEnumerable<IWorkspaceInvoices_Workspace_Invoices> invoices) =>
        BillingInvoice.Ordered(invoices
            .Select<IWorkspaceInvoices_Workspace_Invoices, BillingInvoice?>(invoice =>
                ListedState(invoice.Status) is { } state
                    ? new BillingInvoice(
                        invoice.Id, state, invoice.PaymentDate, invoice.Total,
                        invoice.LineItems.FirstOrDefault()?.Currency ?? "usd",
                        invoice.PaymentMethodLast4, Url(invoice.PdfDownloadUrl),
                        InvoiceSummary(invoice.LineItems))
                    : null)
            .OfType<BillingInvoice>());

    /// <summary>
    /// Only the cents are taken from the proration credit and the next charge. The quote's single
    /// currency comes from DueToday.
    /// </summary>
    public static ChargeQuote Quote(IBillingChargePreviewFields fields) => new(
        fields.DueToday.AmountCents, fields.DueToday.Currency, fields.ProrationCredit.AmountCents,
        fields.Discount is { } discount ? Discount(discount) : null,
        fields.NextChargeAmount.AmountCents, fields.NextChargeAt, fields.ProrationDate, fields.TrialEndsAt);

    /// <summary>
    /// A percent-off discount has no AmountOff, so its amount and currency are both null. A
    /// duration this code does not know becomes Unrecognized.
    /// </summary>
    public static BillingDiscount Discount(IBillingDiscountFields fields) => new(
        fields.Code, fields.PercentOff, fields.AmountOff?.AmountCents, fields.AmountOff?.Currency,
        fields.Duration switch
        {
            DiscountDuration.Once => DiscountRun.Once,
            DiscountDuration.Repeating => DiscountRun.Repeating,
            DiscountDuration.Forever => DiscountRun.Forever,
            _ => DiscountRun.Unrecognized,
        },
        fields.DurationInMonths);

    /// <summary>A reason without a matching feedback code is sent as <c>Other</c>.</summary>
    public static CancellationFeedback Feedback(Core.CancellationReason reason) => reason switch
    {
        Core.CancellationReason.TooExpensive => CancellationFeedback.TooExpensive,
        Core.CancellationReason.MissingFeatures => CancellationFeedback.MissingFeatures,
        Core.CancellationReason.SwitchedService => CancellationFeedback.SwitchedService,
        Core.CancellationReason.Unused => CancellationFeedback.Unused,
        Core.CancellationReason.TooComplex => CancellationFeedback.TooComplex,
        Core.CancellationReason.LowQuality => CancellationFeedback.LowQuality,
        Core.CancellationReason.CustomerService => CancellationFeedback.CustomerService,
        _ => CancellationFeedback.Other,
    };

    /// <summary>
    /// A null result is how Invoices knows to drop an invoice, so any status other than these three
    /// is hidden.
    /// </summary>
    private static InvoiceState? ListedState(InvoiceStatus status) => status switch
    {
        InvoiceStatus.Open => InvoiceState.Open,
        InvoiceStatus.Paid => InvoiceState.Paid,
        InvoiceStatus.Uncollectible => InvoiceState.Uncollectible,
        _ => null,
    };

    private static string InvoiceSummary(IEnumerable<IWorkspaceInvoices_Workspace_Invoices_LineItems> lines)
    {
        // Null and empty descriptions are skipped, so they never show up as blank entries in the
        // summary.
        var names = lines.Select(line => line.Description).OfType<string>()
            .Where(text => text.Length > 0).ToList();

        // Zero names give "Invoice" and ["A", "B"] give "A · B". Five names give "A · B · +3
        // more".
        return names.Count switch
        {
            0 => "Invoice",
            <= 2 => string.Join(" · ", names),
            _ => $"{string.Join(" · ", names.Take(2))} · +{names.Count - 2} more",
        };
    }

    /// <summary>
    /// Default detection is a plain string equality on the payment method id.
    /// </summary>
    private static BillingPaymentMethod PaymentMethod(
        IBillingPaymentMethodFields fields, string? defaultPaymentMethodId) =>
        new(fields.Id, fields.Card.Brand, fields.Card.Last4, fields.Card.ExpMonth, fields.Card.ExpYear,
            fields.Id == defaultPaymentMethodId);

    /// <summary>
    /// CancelAt and TrialEnd arrive as epoch seconds and go through Epoch, so a null value stays
    /// null. Each item's price is mapped with the shared Price helper.
    /// </summary>
    private static WorkspaceSubscription Subscription(IBillingSubscriptionFields fields) => new(
        fields.Id, Status(fields.Status), fields.CancelAtPeriodEnd, Epoch(fields.CancelAt),
        fields.Items.Select(item => new SubscriptionLine(
            item.Id, item.Quantity, item.CurrentPeriodEnd, Price(item.Price))).ToList(),
        Epoch(fields.TrialEnd));

    private static DunningNotice Dunning(IBillingDunningFields fields) => new(
        fields.FailedAt, fields.NextAttemptAt, fields.AccessEndsAt, fields.PaymentMethodLast4);

    /// <summary>
    /// The quantity, assigned, invited, unassigned and cap counts are copied as the server reports
    /// them and are not checked against each other here.
    /// </summary>
    private static LicensePool Pool(IBillingLicensePoolFields fields) => new(
        Price(fields.Price), fields.Quantity, fields.Assigned, fields.Invited, fields.Unassigned, fields.Cap);

    /// <summary>
    /// A one-off price has no Recurring block, which gives a null interval and a count of 1. A
    /// recurring price with an unknown interval also gets a null interval, but keeps the server's
    /// count.
    /// </summary>
    private static BillingPrice Price(IBillingPriceFields fields) => new(
        fields.Id, fields.Currency, fields.Amount.AmountCents,
        fields.Recurring is { } recurring ? Interval(recurring.Interval) : null,
        fields.Recurring?.IntervalCount ?? 1,
        fields.Product.Id, fields.Product.Name, Tier(fields.Product.Metadata.ProductType));

    /// <summary>
    /// This is the reverse of ApiRole, and any role other than admin or manager reads as Member.
    /// </summary>
    private static WorkspaceRole Role(WorkspaceUserRole role) => role switch
    {
        WorkspaceUserRole.Admin => WorkspaceRole.Admin,
        WorkspaceUserRole.Manager => WorkspaceRole.Manager,
        _ => WorkspaceRole.Member,
    };

    /// <summary>
    /// Fully qualified to the root Ixdalor.Core namespace, which is distinct from the Billing
    /// feature's own Core namespace that Core.CancellationReason refers to.
    /// </summary>
    private static global::Ixdalor.Core.Subscription.SubscriptionStatus Status(SubscriptionStatusType status) =>
        global::Ixdalor.Core.Subscription.SubscriptionWireMapping.Status(status);

    private static global::Ixdalor.Core.Subscription.SubscriptionProductType Tier(ProductType type) =>
        global::Ixdalor.Core.Subscription.SubscriptionWireMapping.Tier(type);

    /// <summary>
    /// An interval this code does not know maps to null, just as a missing Recurring block does.
    /// </summary>
    private static BillingInterval? Interval(RecurringInterval interval) => interval switch
    {
        RecurringInterval.Day => BillingInterval.Day,
        RecurringInterval.Week => BillingInterval.Week,
        RecurringInterval.Month => BillingInterval.Month,
        RecurringInterval.Year => BillingInterval.Year,
        _ => null,
    };

    /// <summary>
    /// The "D" format writes 32 lowercase hex digits in hyphen-separated groups, 36 characters in
    /// all. Roster and the snapshot use these strings as ids.
    /// </summary>
    public static string Id(Guid id) => id.ToString("D");

    /// <summary>
    /// A null input stays null. The seconds are read as a Unix time at UTC offset zero.
    /// </summary>
    private static DateTimeOffset? Epoch(int? seconds) =>
        seconds is { } value ? DateTimeOffset.FromUnixTimeSeconds(value) : null;

    /// <summary>
    /// Null input and strings that do not parse as absolute URIs, such as "logo.png", give null
    /// instead of throwing.
    /// </summary>
    private static Uri? Url(string? value) => Uri.TryCreate(value, UriKind.Absolute, out var uri) ? uri : null;
}
