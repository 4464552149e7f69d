/*
 * Immutable result objects for a billing workspace detail query. They cover one workspace-user
 * membership, which holds its subscription, price, workspace and workspace-billing objects, and
 * the classes for a workspace's billing data, its owner, its subscription and its admins. Each
 * class takes every value in its constructor and exposes it as a get-only property, so an instance
 * never changes after it is built. Every class uses the same equality and hashing pattern: null
 * and reference checks, then an exact runtime-type match, then a field-by-field comparison in
 * which nested objects are compared through their own Equals. Hashes start at 5 and XOR in 397
 * times each field's hash, skip null fields and fold in every element of a list.
 */
#nullable enable
#pragma warning disable CA1305
#pragma warning disable CA1308
#pragma warning disable CA1309
#pragma warning disable CA1310
#pragma warning disable CA1507
#pragma warning disable CS0162
#pragma warning disable CS0219
#pragma warning disable CS1591 // Ignore missing XML comment warnings.
namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Membership of the current user in one workspace: the role, the unsubscribe timestamps,
    /// whether the license works and until when, and the nested subscription, price, workspace and
    /// workspace-billing objects, each typed through an interface.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceUser
        : global::System.IEquatable<BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceUser>
        , IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceUser
        , IBillingWorkspaceDetail_Me_WorkspaceUser
        , IBillingMembershipFields
    {
        /// <summary>
        /// Assigns each argument to its property without validation. Null passed for a non-nullable
        /// parameter such as workspace or workspaceBilling is accepted here and only fails later,
        /// when Equals or GetHashCode calls a method on it.
        /// </summary>
        public BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceUser(
            global::System.Guid id,
            global::Ixdalor.GraphQL.WorkspaceUserRole role,
            global::System.DateTimeOffset? unsubscribedAt,
            global::System.DateTimeOffset? userAckUnsubscribedAt,
            bool licenseWorks,
            global::System.DateTimeOffset? licenseWorksUntil,
            global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Subscription? subscription,
            global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price? price,
            global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Workspace workspace,
            global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling workspaceBilling)
        {
            Id = id;
            Role = role;
            UnsubscribedAt = unsubscribedAt;
            UserAckUnsubscribedAt = userAckUnsubscribedAt;
            LicenseWorks = licenseWorks;
            LicenseWorksUntil = licenseWorksUntil;
            Subscription = subscription;
            Price = price;
            Workspace = workspace;
            WorkspaceBilling = workspaceBilling;
        }

        public global::System.Guid Id { get; }

        public global::Ixdalor.GraphQL.WorkspaceUserRole Role { get; }

        /// <summary>
        /// Null when there is no unsubscribe time. Equals treats two nulls as equal, and
        /// GetHashCode skips a null value.
        /// </summary>
        public global::System.DateTimeOffset? UnsubscribedAt { get; }

        public global::System.DateTimeOffset? UserAckUnsubscribedAt { get; }

        /// <summary>
        /// Plain flag next to the nullable LicenseWorksUntil. Nothing in this class ties the two
        /// together, so any combination of values can be constructed.
        /// </summary>
        public bool LicenseWorks { get; }

        public global::System.DateTimeOffset? LicenseWorksUntil { get; }

        public global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Subscription? Subscription { get; }

        public global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price? Price { get; }

        public global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Workspace Workspace { get; }

        public global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling WorkspaceBilling { get; }

        /// <summary>
        /// Typed equality that the object overload delegates to. It is virtual, so a subclass can
        /// replace it, but the runtime-type check below means instances of different classes never
        /// compare equal either way.
        /// </summary>
        public virtual bool Equals(global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceUser? other)
        {
            if (other is null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Exact type match, not an is-check: a subclass instance with identical field values
            // still returns false, which keeps Equals symmetric between a base and a derived
            // object.
            if (other.GetType() != GetType())
            {
                return false;
            }
            // Nullable fields use the pattern "both null, or this one non-null and equal to the
            // other". If this value is null and the other is not, both branches fail and the
            // result is false. DateTimeOffset.Equals compares instants, so 10:00+00:00 and
            // 12:00+02:00 count as equal here.
            return Id.Equals(other.Id) &&
                Role.Equals(other.Role) &&
                (UnsubscribedAt is null && other.UnsubscribedAt is null || UnsubscribedAt is {} __UnsubscribedAt && __UnsubscribedAt.Equals(other.UnsubscribedAt)) &&
                (UserAckUnsubscribedAt is null && other.UserAckUnsubscribedAt is null || UserAckUnsubscribedAt is {} __UserAckUnsubscribedAt && __UserAckUnsubscribedAt.Equals(other.UserAckUnsubscribedAt)) &&
                object.Equals(LicenseWorks, other.LicenseWorks) &&
                (LicenseWorksUntil is null && other.LicenseWorksUntil is null || LicenseWorksUntil is {} __LicenseWorksUntil && __LicenseWorksUntil.Equals(other.LicenseWorksUntil)) &&
                (Subscription is null && other.Subscription is null || Subscription is {} __Subscription && __Subscription.Equals(other.Subscription)) &&
                (Price is null && other.Price is null || Price is {} __Price && __Price.Equals(other.Price)) &&
                Workspace.Equals(other.Workspace) &&
                WorkspaceBilling.Equals(other.WorkspaceBilling);
        }

        /// <summary>
        /// Entry point used by collections and object.Equals. It repeats the null, reference and
        /// type checks so that the cast below cannot fail.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != GetType())
            {
                return false;
            }
            // Safe cast: the GetType comparison above guarantees obj is exactly this class.
            return Equals((global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceUser)obj);
        }

        /// <summary>
        /// Hash consistent with Equals: every field that Equals compares is folded in, so equal
        /// instances give equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets 397 * hash overflow and wrap around instead of throwing when the
            // project builds in a checked context.
            unchecked
            {
                // Seed value. With every nullable field null, the result still depends on Id,
                // Role, LicenseWorks, Workspace and WorkspaceBilling.
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * Role.GetHashCode();
                // A null field adds nothing to the hash, which matches Equals, where two nulls
                // count as equal.
                if (UnsubscribedAt is {} __UnsubscribedAt)
                {
                    hash ^= 397 * __UnsubscribedAt.GetHashCode();
                }
                if (UserAckUnsubscribedAt is {} __UserAckUnsubscribedAt)
                {
                    hash ^= 397 * __UserAckUnsubscribedAt.GetHashCode();
                }
                // bool hashes to 1 for true and 0 for false, so true XORs 397 into the hash and
                // false leaves it unchanged.
                hash ^= 397 * LicenseWorks.GetHashCode();
                if (LicenseWorksUntil is {} __LicenseWorksUntil)
                {
                    hash ^= 397 * __LicenseWorksUntil.GetHashCode();
                }
                if (Subscription is {} __Subscription)
                {
                    hash ^= 397 * __Subscription.GetHashCode();
                }
                if (Price is {} __Price)
                {
                    hash ^= 397 * __Price.GetHashCode();
                }
                // Workspace and WorkspaceBilling are hashed without a null check, so a null value
                // throws NullReferenceException here.
                hash ^= 397 * Workspace.GetHashCode();
                hash ^= 397 * WorkspaceBilling.GetHashCode();
                return hash;
            }
        }
    }
}
#pragma warning restore
#nullable restore
namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Short form of a subscription attached to the membership: a string identifier, a status value
    /// and an optional trial end number.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingWorkspaceDetail_Me_WorkspaceUser_Subscription_Subscription
        : global::System.IEquatable<BillingWorkspaceDetail_Me_WorkspaceUser_Subscription_Subscription>
        , IBillingWorkspaceDetail_Me_WorkspaceUser_Subscription_Subscription
        , IBillingWorkspaceDetail_Me_WorkspaceUser_Subscription
    {
        /// <summary>
        /// Stores the three values as given. A null id is not rejected here, but Equals and
        /// GetHashCode call methods on Id and throw if it is null.
        /// </summary>
        public BillingWorkspaceDetail_Me_WorkspaceUser_Subscription_Subscription(
            string id,
            global::Ixdalor.GraphQL.SubscriptionStatusType status,
            int? trialEnd)
        {
            Id = id;
            Status = status;
            TrialEnd = trialEnd;
        }

        public string Id { get; }

        public global::Ixdalor.GraphQL.SubscriptionStatusType Status { get; }

        /// <summary>
        /// Nullable number with no unit conversion in this class; it is stored, compared and hashed
        /// as a raw int.
        /// </summary>
        public int? TrialEnd { get; }

        public virtual bool Equals(global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_Subscription_Subscription? other)
        {
            if (other is null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Exact-type requirement, as in the other classes: a derived instance never equals a
            // base one.
            if (other.GetType() != GetType())
            {
                return false;
            }
            // string.Equals(string) is ordinal and case-sensitive, so identifiers that differ only
            // in letter case are different subscriptions.
            return Id.Equals(other.Id) &&
                Status.Equals(other.Status) &&
                object.Equals(TrialEnd, other.TrialEnd);
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_Subscription_Subscription)obj);
        }

        /// <summary>
        /// Starts at 5 and XORs 397 times the hash of Id, then Status, then TrialEnd when present.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * Status.GetHashCode();
                // int hashes to its own value, so a TrialEnd of 2 XORs 794 into the hash, while
                // null leaves it unchanged.
                if (TrialEnd is {} __TrialEnd)
                {
                    hash ^= 397 * __TrialEnd.GetHashCode();
                }
                return hash;
            }
        }
    }
}
#pragma warning restore
#nullable restore
namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Price of a membership: identifier, currency code, a nested amount object, an optional
    /// recurring object and a nested product object.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingWorkspaceDetail_Me_WorkspaceUser_Price_Price
        : global::System.IEquatable<BillingWorkspaceDetail_Me_WorkspaceUser_Price_Price>
        , IBillingWorkspaceDetail_Me_WorkspaceUser_Price_Price
        , IBillingWorkspaceDetail_Me_WorkspaceUser_Price
        , IBillingPriceFields
    {
        /// <summary>
        /// Plain assignment. Amount and Product are non-nullable and are later used without null
        /// checks, so callers must supply both.
        /// </summary>
        public BillingWorkspaceDetail_Me_WorkspaceUser_Price_Price(
            string id,
            string currency,
            global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Amount amount,
            global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Recurring? recurring,
            global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Product product)
        {
            Id = id;
            Currency = currency;
            Amount = amount;
            Recurring = recurring;
            Product = product;
        }

        public string Id { get; }

        public string Currency { get; }

        public global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Amount Amount { get; }

        /// <summary>
        /// Optional recurring part. A null value here equals only another null, and it is skipped
        /// when hashing.
        /// </summary>
        public global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Recurring? Recurring { get; }

        public global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Product Product { get; }

        public virtual bool Equals(global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_Price_Price? other)
        {
            if (other is null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if (other.GetType() != GetType())
            {
                return false;
            }
            // Currency is compared ordinally, so "usd" and "USD" make two prices unequal even when
            // all other fields match.
            return Id.Equals(other.Id) &&
                Currency.Equals(other.Currency) &&
                Amount.Equals(other.Amount) &&
                (Recurring is null && other.Recurring is null || Recurring is {} __Recurring && __Recurring.Equals(other.Recurring)) &&
                Product.Equals(other.Product);
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_Price_Price)obj);
        }

        /// <summary>
        /// Follows the order of the Equals checks; only Recurring is guarded against null.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * Currency.GetHashCode();
                hash ^= 397 * Amount.GetHashCode();
                if (Recurring is {} __Recurring)
                {
                    hash ^= 397 * __Recurring.GetHashCode();
                }
                hash ^= 397 * Product.GetHashCode();
                return hash;
            }
        }
    }
}
#pragma warning restore
#nullable restore
namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Workspace summary: identifier, display name, enterprise and purchase-order flags, owner
    /// identifier, logo address, member count and subdomain.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingWorkspaceDetail_Me_WorkspaceUser_Workspace_Workspace
        : global::System.IEquatable<BillingWorkspaceDetail_Me_WorkspaceUser_Workspace_Workspace>
        , IBillingWorkspaceDetail_Me_WorkspaceUser_Workspace_Workspace
        , IBillingWorkspaceDetail_Me_WorkspaceUser_Workspace
        , IBillingWorkspaceFields
    {
        /// <summary>
        /// Stores all eight values unchanged; memberCount is not checked for range, so a negative
        /// number is kept as given.
        /// </summary>
        public BillingWorkspaceDetail_Me_WorkspaceUser_Workspace_Workspace(
            global::System.Guid id,
            string displayName,
            bool isEnterprise,
            bool isPurchaseOrder,
            global::System.Guid ownerId,
            string logoUrl,
            int memberCount,
            string subdomain)
        {
            Id = id;
            DisplayName = displayName;
            IsEnterprise = isEnterprise;
            IsPurchaseOrder = isPurchaseOrder;
            OwnerId = ownerId;
            LogoUrl = logoUrl;
            MemberCount = memberCount;
            Subdomain = subdomain;
        }

        public global::System.Guid Id { get; }

        public string DisplayName { get; }

        public bool IsEnterprise { get; }

        public bool IsPurchaseOrder { get; }

        public global::System.Guid OwnerId { get; }

        public string LogoUrl { get; }

        /// <summary>
        /// Member count as a plain int, compared by value in Equals and hashed as its own value.
        /// </summary>
        public int MemberCount { get; }

        public string Subdomain { get; }

        public virtual bool Equals(global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_Workspace_Workspace? other)
        {
            if (other is null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if (other.GetType() != GetType())
            {
                return false;
            }
            // DisplayName is compared by calling Equals on this instance's value, so a null
            // DisplayName here throws. LogoUrl and Subdomain use the null-tolerant pattern
            // instead, so two instances that both lack them still compare equal.
            return Id.Equals(other.Id) &&
                DisplayName.Equals(other.DisplayName) &&
                object.Equals(IsEnterprise, other.IsEnterprise) &&
                object.Equals(IsPurchaseOrder, other.IsPurchaseOrder) &&
                OwnerId.Equals(other.OwnerId) &&
                (LogoUrl is null && other.LogoUrl is null || LogoUrl is {} __LogoUrl && __LogoUrl.Equals(other.LogoUrl)) &&
                object.Equals(MemberCount, other.MemberCount) &&
                (Subdomain is null && other.Subdomain is null || Subdomain is {} __Subdomain && __Subdomain.Equals(other.Subdomain));
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_Workspace_Workspace)obj);
        }

        /// <summary>
        /// The hash mirrors Equals: DisplayName is hashed unguarded, while LogoUrl and Subdomain
        /// are added only when non-null.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * DisplayName.GetHashCode();
                hash ^= 397 * IsEnterprise.GetHashCode();
                hash ^= 397 * IsPurchaseOrder.GetHashCode();
                hash ^= 397 * OwnerId.GetHashCode();
                if (LogoUrl is {} __LogoUrl)
                {
                    hash ^= 397 * __LogoUrl.GetHashCode();
                }
                // A MemberCount of 3 XORs 397 * 3 = 1191 into the hash.
                hash ^= 397 * MemberCount.GetHashCode();
                if (Subdomain is {} __Subdomain)
                {
                    hash ^= 397 * __Subdomain.GetHashCode();
                }
                return hash;
            }
        }
    }
}
#pragma warning restore
#nullable restore
namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Billing data for a workspace: the owner, the subscription, the list of admins, a billing
    /// object and the list of license pools. It has no identifier of its own, so equality rests
    /// entirely on these nested values.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Workspace
        : global::System.IEquatable<BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Workspace>
        , IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Workspace
        , IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling
        , IBillingWorkspaceDetailFields
    {
        /// <summary>
        /// The list arguments are stored as the same references the caller passed, not copied, so a
        /// change through another reference to those lists would change what this object reports.
        /// </summary>
        public BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Workspace(
            global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Owner owner,
            global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription subscription,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Admins> admins,
            global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing billing,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools> licensePools)
        {
            Owner = owner;
            Subscription = subscription;
            Admins = admins;
            Billing = billing;
            LicensePools = licensePools;
        }

        public global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Owner Owner { get; }

        public global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription Subscription { get; }

        /// <summary>
        /// Read-only list of admins, compared element by element in Equals and folded into the hash
        /// element by element; it must be non-null for GetHashCode to work.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Admins> Admins { get; }

        public global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing Billing { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools> LicensePools { get; }

        public virtual bool Equals(global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Workspace? other)
        {
            if (other is null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if (other.GetType() != GetType())
            {
                return false;
            }
            // Owner and Billing must be non-null on this instance. Subscription is compared with
            // the null-tolerant pattern although its type is non-nullable, and the two lists go
            // through ComparisonHelper.SequenceEqual.
            return Owner.Equals(other.Owner) &&
                (Subscription is null && other.Subscription is null || Subscription is {} __Subscription && __Subscription.Equals(other.Subscription)) &&
                StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Admins, other.Admins) &&
                Billing.Equals(other.Billing) &&
                StrawberryShake.Internal.ComparisonHelper.SequenceEqual(LicensePools, other.LicensePools);
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Workspace)obj);
        }

        /// <summary>
        /// Combines Owner, the optional Subscription, each admin, Billing and each license pool
        /// into one value.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * Owner.GetHashCode();
                if (Subscription is {} __Subscription)
                {
                    hash ^= 397 * __Subscription.GetHashCode();
                }
                // foreach over a null list throws NullReferenceException, so Admins and
                // LicensePools must be set. Because XOR is order-independent, [a, b] and [b, a]
                // give the same hash.
                foreach (var Admins_elm in Admins)
                {
                    hash ^= 397 * Admins_elm.GetHashCode();
                }
                hash ^= 397 * Billing.GetHashCode();
                foreach (var LicensePools_elm in LicensePools)
                {
                    hash ^= 397 * LicensePools_elm.GetHashCode();
                }
                return hash;
            }
        }
    }
}
#pragma warning restore
#nullable restore
namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Owner of a billing workspace: identifier, display name, primary email and profile picture
    /// address.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Owner_PublicUser
        : global::System.IEquatable<BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Owner_PublicUser>
        , IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Owner_PublicUser
        , IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Owner
    {
        /// <summary>
        /// Assigns the four values; none of them is checked, and a null profilePictureUrl is
        /// handled by Equals and GetHashCode.
        /// </summary>
        public BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Owner_PublicUser(
            global::System.Guid id,
            string displayName,
            string primaryEmail,
            string profilePictureUrl)
        {
            Id = id;
            DisplayName = displayName;
            PrimaryEmail = primaryEmail;
            ProfilePictureUrl = profilePictureUrl;
        }

        public global::System.Guid Id { get; }

        public string DisplayName { get; }

        public string PrimaryEmail { get; }

        /// <summary>
        /// Declared non-nullable, but Equals and GetHashCode both tolerate null here. A missing
        /// picture on both sides counts as equal and adds nothing to the hash.
        /// </summary>
        public string ProfilePictureUrl { get; }

        public virtual bool Equals(global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Owner_PublicUser? other)
        {
            if (other is null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if (other.GetType() != GetType())
            {
                return false;
            }
            // Id, DisplayName and PrimaryEmail must all match, and the strings are compared
            // ordinally. Only ProfilePictureUrl may be null on this side without throwing.
            return Id.Equals(other.Id) &&
                DisplayName.Equals(other.DisplayName) &&
                PrimaryEmail.Equals(other.PrimaryEmail) &&
                (ProfilePictureUrl is null && other.ProfilePictureUrl is null || ProfilePictureUrl is {} __ProfilePictureUrl && __ProfilePictureUrl.Equals(other.ProfilePictureUrl));
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != GetType())
            {
                return false;
            }
            // The type check above makes this cast safe: only an exact instance of this class
            // reaches it.
            return Equals((global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Owner_PublicUser)obj);
        }

        /// <summary>
        /// DisplayName and PrimaryEmail are hashed without null checks, so a null in either throws
        /// here, just as it would in Equals.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * DisplayName.GetHashCode();
                hash ^= 397 * PrimaryEmail.GetHashCode();
                if (ProfilePictureUrl is {} __ProfilePictureUrl)
                {
                    hash ^= 397 * __ProfilePictureUrl.GetHashCode();
                }
                return hash;
            }
        }
    }
}
#pragma warning restore
#nullable restore
namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Full workspace subscription: identifier, status, trial start and end, cancel point,
    /// cancel-at-period-end flag, currency, an optional list of items and an optional discount.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Subscription
        : global::System.IEquatable<BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Subscription>
        , IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Subscription
        , IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription
        , IBillingSubscriptionFields
    {
        /// <summary>
        /// Stores all nine values; no consistency between trialStart and trialEnd, or between
        /// cancelAt and cancelAtPeriodEnd, is enforced.
        /// </summary>
        public BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Subscription(
            string id,
            global::Ixdalor.GraphQL.SubscriptionStatusType status,
            int? trialStart,
            int? trialEnd,
            int? cancelAt,
            bool cancelAtPeriodEnd,
            string currency,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items>? items,
            global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Discount? discount)
        {
            Id = id;
            Status = status;
            TrialStart = trialStart;
            TrialEnd = trialEnd;
            CancelAt = cancelAt;
            CancelAtPeriodEnd = cancelAtPeriodEnd;
            Currency = currency;
            Items = items;
            Discount = discount;
        }

        public string Id { get; }

        public global::Ixdalor.GraphQL.SubscriptionStatusType Status { get; }

        public int? TrialStart { get; }

        public int? TrialEnd { get; }

        /// <summary>
        /// Optional raw int. Unlike CancelAtPeriodEnd, it can be absent, and null equals only null.
        /// </summary>
        public int? CancelAt { get; }

        public bool CancelAtPeriodEnd { get; }

        public string Currency { get; }

        /// <summary>
        /// Nullable list. When it is null, GetHashCode skips it; Equals passes the two lists
        /// straight to ComparisonHelper.SequenceEqual.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items>? Items { get; }

        public global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Discount? Discount { get; }

        public virtual bool Equals(global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Subscription? other)
        {
            if (other is null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if (other.GetType() != GetType())
            {
                return false;
            }
            // The three nullable ints and the bool are compared with object.Equals, so null
            // against null is equal and null against 0 is not.
            return Id.Equals(other.Id) &&
                Status.Equals(other.Status) &&
                object.Equals(TrialStart, other.TrialStart) &&
                object.Equals(TrialEnd, other.TrialEnd) &&
                object.Equals(CancelAt, other.CancelAt) &&
                object.Equals(CancelAtPeriodEnd, other.CancelAtPeriodEnd) &&
                Currency.Equals(other.Currency) &&
                StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Items, other.Items) &&
                (Discount is null && other.Discount is null || Discount is {} __Discount && __Discount.Equals(other.Discount));
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Subscription)obj);
        }

        /// <summary>
        /// Hashes Id, Status and Currency unconditionally, and the nullable ints, Items and
        /// Discount only when they are present.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * Status.GetHashCode();
                // Each present nullable int adds 397 times its value, so a TrialStart of 1 XORs
                // 397 into the hash.
                if (TrialStart is {} __TrialStart)
                {
                    hash ^= 397 * __TrialStart.GetHashCode();
                }
                if (TrialEnd is {} __TrialEnd)
                {
                    hash ^= 397 * __TrialEnd.GetHashCode();
                }
                if (CancelAt is {} __CancelAt)
                {
                    hash ^= 397 * __CancelAt.GetHashCode();
                }
                hash ^= 397 * CancelAtPeriodEnd.GetHashCode();
                hash ^= 397 * Currency.GetHashCode();
                // The null guard is needed here because Items is the only list in this file that
                // is allowed to be null. Each element is then folded in the same way as a single
                // field.
                if (Items is {} __Items)
                {
                    foreach (var Items_elm in __Items)
                    {
                        hash ^= 397 * Items_elm.GetHashCode();
                    }
                }
                if (Discount is {} __Discount)
                {
                    hash ^= 397 * __Discount.GetHashCode();
                }
                return hash;
            }
        }
    }
}
#pragma warning restore
#nullable restore
namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Admin of a billing workspace with the same four fields as the owner class. Because Equals
    /// requires the exact runtime type, an admin and an owner with identical values never compare
    /// equal to each other.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Admins_PublicUser
        : global::System.IEquatable<BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Admins_PublicUser>
        , IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Admins_PublicUser
        , IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Admins
    {
        /// <summary>
        /// Plain assignment of the four values, with no validation.
        /// </summary>
        public BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Admins_PublicUser(
            global::System.Guid id,
            string displayName,
            string primaryEmail,
            string profilePictureUrl)
        {
            Id = id;
            DisplayName = displayName;
            PrimaryEmail = primaryEmail;
            ProfilePictureUrl = profilePictureUrl;
        }

        public global::System.Guid Id { get; }

        public string DisplayName { get; }

        public string PrimaryEmail { get; }

        public string ProfilePictureUrl { get; }

        /// <summary>
        /// Same rules as the owner class: Id, DisplayName and PrimaryEmail must be present and
        /// equal, while ProfilePictureUrl may be null on both sides.
        /// </summary>
        public virtual bool Equals(global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Admins_PublicUser? other)
        {
            if (other is null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if (other.GetType() != GetType())
            {
                return false;
            }
            return Id.Equals(other.Id) &&
                DisplayName.Equals(other.DisplayName) &&
                PrimaryEmail.Equals(other.PrimaryEmail) &&
                (ProfilePictureUrl is null && other.ProfilePictureUrl is null || ProfilePictureUrl is {} __ProfilePictureUrl && __ProfilePictureUrl.Equals(other.ProfilePictureUrl));
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Admins_PublicUser)obj);
        }

        /// <summary>
        /// Seed 5, then 397 times the hash of Id, DisplayName and PrimaryEmail, and the picture
        /// address only when it is non-null.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * DisplayName.GetHashCode();
                hash ^= 397 * PrimaryEmail.GetHashCode();
                if (ProfilePictureUrl is {} __ProfilePictureUrl)
                {
                    hash ^= 397 * __ProfilePictureUrl.GetHashCode();
                }
                return hash;
            }
        }
    }
}
#pragma warning restore
