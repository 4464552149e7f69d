#pragma warning disable IDE1006
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class WorkspaceData
    {
        public WorkspaceData(
            string __typename,
            global::System.Guid? id = default,
            string? displayName = default,
            bool? isEnterprise = default,
            bool? isPurchaseOrder = default,
            global::System.Guid? ownerId = default,
            string? logoUrl = default,
            int? memberCount = default,
            string? subdomain = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ProductData>? availableSubscriptionProducts = default,
            global::Ixdalor.GraphQL.State.PublicUserData? owner = default,
            global::Ixdalor.GraphQL.State.SubscriptionData? subscription = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PublicUserData>? admins = default,
            global::Ixdalor.GraphQL.State.WorkspaceBillingData? billing = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LicensePoolData>? licensePools = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.InvoiceData>? invoices = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.WorkspaceUserData>? workspaceUsers = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PendingWorkspaceInviteData>? pendingInvites = default,
            global::Ixdalor.GraphQL.State.CustomerData? stripeCustomer = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            Id = id;
            DisplayName = displayName;
            IsEnterprise = isEnterprise;
            IsPurchaseOrder = isPurchaseOrder;
            OwnerId = ownerId;
            LogoUrl = logoUrl;
            MemberCount = memberCount;
            Subdomain = subdomain;
            AvailableSubscriptionProducts = availableSubscriptionProducts;
            Owner = owner;
            Subscription = subscription;
            Admins = admins;
            Billing = billing;
            LicensePools = licensePools;
            Invoices = invoices;
            WorkspaceUsers = workspaceUsers;
            PendingInvites = pendingInvites;
            StripeCustomer = stripeCustomer;
        }

        public string __typename { get; }

        public global::System.Guid? Id { get; }

        public string? DisplayName { get; }

        public bool? IsEnterprise { get; }

        public bool? IsPurchaseOrder { get; }

        public global::System.Guid? OwnerId { get; }

        public string? LogoUrl { get; }

        public int? MemberCount { get; }

        public string? Subdomain { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ProductData>? AvailableSubscriptionProducts { get; }

        public global::Ixdalor.GraphQL.State.PublicUserData? Owner { get; }

        public global::Ixdalor.GraphQL.State.SubscriptionData? Subscription { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PublicUserData>? Admins { get; }

        public global::Ixdalor.GraphQL.State.WorkspaceBillingData? Billing { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LicensePoolData>? LicensePools { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.InvoiceData>? Invoices { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.WorkspaceUserData>? WorkspaceUsers { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PendingWorkspaceInviteData>? PendingInvites { get; }

        public global::Ixdalor.GraphQL.State.CustomerData? StripeCustomer { get; }
    }
}
