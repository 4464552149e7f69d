/*
 * Immutable result objects for GraphQL queries about workspace licenses and a workspace payment
 * summary. They cover a pending invite, a license pool with its price, workspace billing counts, a
 * public user, two price shapes and a customer with payment methods. Each class sets read-only
 * properties once in its constructor and never changes them afterwards. Each gives value equality
 * through a typed Equals, an object Equals that forwards to it, and a matching GetHashCode.
 * Members typed as interfaces are compared and hashed through their own Equals and GetHashCode, so
 * equality runs down through the nested objects.
 */
namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Pending invite record holding an id, an email, a role, an optional price id and a creation
    /// time; two instances are equal only when all five values match and both have the exact same
    /// runtime type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "event")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    public class WorkspaceLicenses_Workspace_PendingInvites_PendingWorkspaceInvite : global::System.IEquatable<WorkspaceLicenses_Workspace_PendingInvites_PendingWorkspaceInvite>, global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_PendingInvites_PendingWorkspaceInvite
    {
        /// <summary>
        /// Stores the arguments without validation; email is assumed non-null, because Equals and
        /// GetHashCode call methods on it and would throw NullReferenceException if it were null.
        /// </summary>
        public WorkspaceLicenses_Workspace_PendingInvites_PendingWorkspaceInvite(
            global::System.Guid id,
            string email,
            global::Ixdalor.GraphQL.WorkspaceUserRole role,
            string? priceId,
            global::System.DateTimeOffset createdAt)
        {
            Id = id;
            Email = email;
            Role = role;
            PriceId = priceId;
            CreatedAt = createdAt;
        }

        public global::System.Guid Id { get; }

        public string Email { get; }

        public global::Ixdalor.GraphQL.WorkspaceUserRole Role { get; }

        public string? PriceId { get; }

        public global::System.DateTimeOffset CreatedAt { get; }

        /// <summary>
        /// Typed equality runs cheap checks first: null gives false, the same reference gives true,
        /// a different runtime type gives false, and only then are the properties compared.
        /// </summary>
        public virtual bool Equals(WorkspaceLicenses_Workspace_PendingInvites_PendingWorkspaceInvite other)
        {
            if (other is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Exact type match rather than an is-check, so an instance of a derived class never
            // equals an instance of this class, even with identical values; this keeps Equals
            // symmetric in both directions.
            if (other.GetType() != GetType())
            {
                return false;
            }

            // Email is compared with string.Equals, which is ordinal and case-sensitive, so "A@x"
            // and "a@x" are unequal. PriceId is nullable, so two nulls count as equal, while null
            // against a value, or a value against null, gives false without dereferencing null.
            return Id.Equals(other.Id) &&
                Email.Equals(other.Email) &&
                Role.Equals(other.Role) &&
                (PriceId == null && other.PriceId == null || PriceId != null && PriceId.Equals(other.PriceId)) &&
                CreatedAt.Equals(other.CreatedAt);
        }

        /// <summary>
        /// Object overload repeats the null, reference and type checks so the cast below cannot
        /// fail, then defers to the typed Equals for the property comparison.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            // Cast is safe because the type check above has already confirmed that obj has exactly
            // this runtime type.
            return Equals((WorkspaceLicenses_Workspace_PendingInvites_PendingWorkspaceInvite)obj);
        }


        /// <summary>
        /// Hash starts at 5, and each property's hash is multiplied by 397 and XORed in. Because
        /// every property uses the same multiplier and XOR is commutative, the result does not
        /// depend on the order the properties are combined in. Equal objects always get equal
        /// hashes, because the same properties feed both methods.
        /// </summary>
        public override int GetHashCode()
        {
            // The unchecked block lets 397 times a large hash wrap around instead of throwing
            // OverflowException in a checked build: for example, 10,000,000 times 397 is
            // 3,970,000,000, which wraps to -324,967,296.
            unchecked {
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * Email.GetHashCode();
                hash ^= 397 * Role.GetHashCode();
                // A null PriceId is skipped instead of hashed, so it adds nothing; this matches
                // Equals, which treats two nulls as equal.
                if (PriceId is not null)
                {
                    hash ^= 397 * PriceId.GetHashCode();
                }

                hash ^= 397 * CreatedAt.GetHashCode();
                return hash;
            }
        }
    }

    /// <summary>
    /// License pool record with four integer counts, an optional cap and a price. It implements
    /// both the query-specific interface and a shared fields interface, so one instance can be
    /// passed where either is expected.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "event")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    public class WorkspaceLicenses_Workspace_LicensePools_LicensePool : global::System.IEquatable<WorkspaceLicenses_Workspace_LicensePools_LicensePool>, global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_LicensePools_LicensePool,
        global::Ixdalor.GraphQL.IBillingLicensePoolFields
    {
        /// <summary>
        /// No checks are made on the counts: negative values and any relation between quantity,
        /// assigned, invited and unassigned are stored as given. Price must be non-null for Equals
        /// and GetHashCode to work.
        /// </summary>
        public WorkspaceLicenses_Workspace_LicensePools_LicensePool(
            int quantity,
            int assigned,
            int invited,
            int unassigned,
            int? cap,
            global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price price)
        {
            Quantity = quantity;
            Assigned = assigned;
            Invited = invited;
            Unassigned = unassigned;
            Cap = cap;
            Price = price;
        }

        public int Quantity { get; }

        public int Assigned { get; }

        public int Invited { get; }

        public int Unassigned { get; }

        public int? Cap { get; }

        public global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price Price { get; }

        public virtual bool Equals(WorkspaceLicenses_Workspace_LicensePools_LicensePool other)
        {
            if (other is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Cap uses Nullable<int>.Equals, so two nulls are equal, while null and 0 are not.
            // Price is compared through its own Equals, so pool equality depends on how the
            // concrete price type defines equality.
            return Quantity.Equals(other.Quantity) &&
                Assigned.Equals(other.Assigned) &&
                Invited.Equals(other.Invited) &&
                Unassigned.Equals(other.Unassigned) &&
                Cap.Equals(other.Cap) &&
                Price.Equals(other.Price);
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((WorkspaceLicenses_Workspace_LicensePools_LicensePool)obj);
        }


        public override int GetHashCode()
        {
            unchecked {
                int hash = 5;
                hash ^= 397 * Quantity.GetHashCode();
                hash ^= 397 * Assigned.GetHashCode();
                hash ^= 397 * Invited.GetHashCode();
                hash ^= 397 * Unassigned.GetHashCode();
                // A null Cap contributes nothing to the hash. A Cap of 0 also contributes 0, since
                // 397 times 0 is 0, so null and 0 share a hash even though Equals tells them
                // apart; that is permitted, because only equal objects must have equal hashes.
                if (Cap is not null)
                {
                    hash ^= 397 * Cap.GetHashCode();
                }

                // Price's own GetHashCode is used here, which keeps the hash consistent with the
                // Price.Equals call in the typed Equals.
                hash ^= 397 * Price.GetHashCode();
                return hash;
            }
        }
    }

    /// <summary>
    /// Workspace billing record of three optional integers. Any of them may be null, and null is
    /// kept distinct from zero in equality.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "event")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    public class WorkspaceLicenses_Workspace_Billing_WorkspaceBilling : global::System.IEquatable<WorkspaceLicenses_Workspace_Billing_WorkspaceBilling>, global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_Billing_WorkspaceBilling
    {
        /// <summary>
        /// All three values are nullable and stored as given, so a fully null instance is valid and
        /// compares equal to any other fully null instance.
        /// </summary>
        public WorkspaceLicenses_Workspace_Billing_WorkspaceBilling(
            int? licenseRoom,
            int? licenseShortfall,
            int? releasableAboveMinimum)
        {
            LicenseRoom = licenseRoom;
            LicenseShortfall = licenseShortfall;
            ReleasableAboveMinimum = releasableAboveMinimum;
        }

        public int? LicenseRoom { get; }

        public int? LicenseShortfall { get; }

        public int? ReleasableAboveMinimum { get; }

        public virtual bool Equals(WorkspaceLicenses_Workspace_Billing_WorkspaceBilling other)
        {
            if (other is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Each Nullable<int>.Equals returns true when both sides are null or both hold the
            // same value; a single mismatch in any of the three ends the check.
            return LicenseRoom.Equals(other.LicenseRoom) &&
                LicenseShortfall.Equals(other.LicenseShortfall) &&
                ReleasableAboveMinimum.Equals(other.ReleasableAboveMinimum);
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((WorkspaceLicenses_Workspace_Billing_WorkspaceBilling)obj);
        }


        /// <summary>
        /// Worked example: with all three values null, the hash stays 5. With only LicenseRoom set
        /// to 1, the int hash is 1, so 5 XOR 397 gives 392.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked {
                int hash = 5;
                if (LicenseRoom is not null)
                {
                    hash ^= 397 * LicenseRoom.GetHashCode();
                }

                if (LicenseShortfall is not null)
                {
                    hash ^= 397 * LicenseShortfall.GetHashCode();
                }

                if (ReleasableAboveMinimum is not null)
                {
                    hash ^= 397 * ReleasableAboveMinimum.GetHashCode();
                }

                return hash;
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "event")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    public class WorkspaceLicenses_Workspace_WorkspaceUsers_PublicUser_PublicUser : global::System.IEquatable<WorkspaceLicenses_Workspace_WorkspaceUsers_PublicUser_PublicUser>, global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_WorkspaceUsers_PublicUser_PublicUser
    {
        /// <summary>
        /// Public user record. Id, display name and primary email are expected to be non-null,
        /// while the profile picture URL may be null.
        /// </summary>
        public WorkspaceLicenses_Workspace_WorkspaceUsers_PublicUser_PublicUser(
            global::System.Guid id,
            string displayName,
            string primaryEmail,
            string? profilePictureUrl)
        {
            Id = id;
            DisplayName = displayName;
            PrimaryEmail = primaryEmail;
            ProfilePictureUrl = profilePictureUrl;
        }

        public global::System.Guid Id { get; }

        public string DisplayName { get; }

        public string PrimaryEmail { get; }

        public string? ProfilePictureUrl { get; }

        public virtual bool Equals(WorkspaceLicenses_Workspace_WorkspaceUsers_PublicUser_PublicUser other)
        {
            if (other is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Display name and email use ordinal, case-sensitive string equality. The optional
            // picture URL follows the same null pattern as the other nullable strings: both null
            // means equal, and one null means unequal.
            return Id.Equals(other.Id) &&
                DisplayName.Equals(other.DisplayName) &&
                PrimaryEmail.Equals(other.PrimaryEmail) &&
                (ProfilePictureUrl == null && other.ProfilePictureUrl == null || ProfilePictureUrl != null && ProfilePictureUrl.Equals(other.ProfilePictureUrl));
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((WorkspaceLicenses_Workspace_WorkspaceUsers_PublicUser_PublicUser)obj);
        }


        /// <summary>
        /// Only the nullable URL is guarded; the three required properties are hashed directly and
        /// would throw if they were null.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked {
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * DisplayName.GetHashCode();
                hash ^= 397 * PrimaryEmail.GetHashCode();
                if (ProfilePictureUrl is not null)
                {
                    hash ^= 397 * ProfilePictureUrl.GetHashCode();
                }

                return hash;
            }
        }
    }

    /// <summary>
    /// Price record made of an id, a currency code, an amount, an optional recurring part and a
    /// product. The nested members are typed by interfaces, so their equality comes from whatever
    /// concrete objects are passed in.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "event")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    public class WorkspaceLicenses_Workspace_WorkspaceUsers_Price_Price : global::System.IEquatable<WorkspaceLicenses_Workspace_WorkspaceUsers_Price_Price>, global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_WorkspaceUsers_Price_Price,
        global::Ixdalor.GraphQL.IBillingPriceFields
    {
        /// <summary>
        /// Amount and product must be non-null for Equals and GetHashCode to work, while recurring
        /// may be null, for example when the price has no recurring part.
        /// </summary>
        public WorkspaceLicenses_Workspace_WorkspaceUsers_Price_Price(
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

        public global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Recurring? Recurring { get; }

        public global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Product Product { get; }

        public virtual bool Equals(WorkspaceLicenses_Workspace_WorkspaceUsers_Price_Price other)
        {
            if (other is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Recurring is compared with the null-safe pattern: two nulls are equal, and a
            // non-null value calls its own Equals with the other side, which may be null. Amount
            // and Product are dereferenced directly.
            return Id.Equals(other.Id) &&
                Currency.Equals(other.Currency) &&
                Amount.Equals(other.Amount) &&
                (Recurring == null && other.Recurring == null || Recurring != null && Recurring.Equals(other.Recurring)) &&
                Product.Equals(other.Product);
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((WorkspaceLicenses_Workspace_WorkspaceUsers_Price_Price)obj);
        }


        public override int GetHashCode()
        {
            unchecked {
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * Currency.GetHashCode();
                hash ^= 397 * Amount.GetHashCode();
                // A null Recurring is left out of the hash, keeping it consistent with the
                // null-equals-null rule in Equals.
                if (Recurring is not null)
                {
                    hash ^= 397 * Recurring.GetHashCode();
                }

                hash ^= 397 * Product.GetHashCode();
                return hash;
            }
        }
    }

    /// <summary>
    /// Same shape and fields as the price class above, but it is a separate type. Because Equals
    /// checks the exact runtime type, an instance of this class never equals an instance of the
    /// other price class, even when every field matches.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "event")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    public class WorkspaceLicenses_Workspace_LicensePools_Price_Price : global::System.IEquatable<WorkspaceLicenses_Workspace_LicensePools_Price_Price>, global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_LicensePools_Price_Price,
        global::Ixdalor.GraphQL.IBillingPriceFields
    {
        /// <summary>
        /// Takes the same nested interface types as the other price class, so the amount, recurring
        /// and product objects can be shared between the two price shapes.
        /// </summary>
        public WorkspaceLicenses_Workspace_LicensePools_Price_Price(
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

        public global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Recurring? Recurring { get; }

        public global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Product Product { get; }

        public virtual bool Equals(WorkspaceLicenses_Workspace_LicensePools_Price_Price other)
        {
            if (other is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // The comparison runs in the same order as in the other price class, so the first
            // differing field stops the check early.
            return Id.Equals(other.Id) &&
                Currency.Equals(other.Currency) &&
                Amount.Equals(other.Amount) &&
                (Recurring == null && other.Recurring == null || Recurring != null && Recurring.Equals(other.Recurring)) &&
                Product.Equals(other.Product);
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((WorkspaceLicenses_Workspace_LicensePools_Price_Price)obj);
        }


        public override int GetHashCode()
        {
            unchecked {
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * Currency.GetHashCode();
                hash ^= 397 * Amount.GetHashCode();
                if (Recurring is not null)
                {
                    hash ^= 397 * Recurring.GetHashCode();
                }

                hash ^= 397 * Product.GetHashCode();
                return hash;
            }
        }
    }

    /// <summary>
    /// Customer record with an id, an email, a name, an optional default payment method id and a
    /// list of payment methods; the list takes part in both equality and the hash.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "event")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    public class WorkspacePaymentSummary_Workspace_StripeCustomer_Customer : global::System.IEquatable<WorkspacePaymentSummary_Workspace_StripeCustomer_Customer>, global::Ixdalor.GraphQL.IWorkspacePaymentSummary_Workspace_StripeCustomer_Customer
    {
        /// <summary>
        /// The payment method list is stored as passed in. It must be non-null, since GetHashCode
        /// iterates it directly; an empty list is fine.
        /// </summary>
        public WorkspacePaymentSummary_Workspace_StripeCustomer_Customer(
            string id,
            string email,
            string name,
            string? defaultPaymentMethodId,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IWorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethods> paymentMethods)
        {
            Id = id;
            Email = email;
            Name = name;
            DefaultPaymentMethodId = defaultPaymentMethodId;
            PaymentMethods = paymentMethods;
        }

        public string Id { get; }

        public string Email { get; }

        public string Name { get; }

        public string? DefaultPaymentMethodId { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IWorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethods> PaymentMethods { get; }

        public virtual bool Equals(WorkspacePaymentSummary_Workspace_StripeCustomer_Customer other)
        {
            if (other is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Strings are compared ordinally, and the optional default payment method id uses the
            // null-safe pattern. The payment method lists are compared element by element through
            // the library's sequence comparison helper, which calls each item's own Equals.
            return Id.Equals(other.Id) &&
                Email.Equals(other.Email) &&
                Name.Equals(other.Name) &&
                (DefaultPaymentMethodId == null && other.DefaultPaymentMethodId == null || DefaultPaymentMethodId != null && DefaultPaymentMethodId.Equals(other.DefaultPaymentMethodId)) &&
                global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(PaymentMethods, other.PaymentMethods);
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((WorkspacePaymentSummary_Workspace_StripeCustomer_Customer)obj);
        }


        public override int GetHashCode()
        {
            unchecked {
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * Email.GetHashCode();
                hash ^= 397 * Name.GetHashCode();
                if (DefaultPaymentMethodId is not null)
                {
                    hash ^= 397 * DefaultPaymentMethodId.GetHashCode();
                }

                // Each payment method's hash is multiplied by 397 and XORed in. An empty list
                // leaves the hash unchanged, and lists holding equal items give equal hashes,
                // which matches the element-by-element check in Equals.
                foreach (global::Ixdalor.GraphQL.IWorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethods item in PaymentMethods)
                {
                    hash ^= 397 * item.GetHashCode();
                }

                return hash;
            }
        }
    }
}
