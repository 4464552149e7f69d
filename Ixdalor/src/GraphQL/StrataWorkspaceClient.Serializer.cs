using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Http;
using StrawberryShake.Json;
using StrawberryShake.Json.Serialization;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    [SuppressMessage("Security", "CA5351", Justification="Used to compute non-cryptographic hashes")]
    public class BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_WorkspaceBilling : IEquatable<global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_WorkspaceBilling>, global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_WorkspaceBilling, global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing
    {
        public BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_WorkspaceBilling(int? licenseRoom, int? licenseShortfall, global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_Dunning dunning)
        {
            LicenseRoom = licenseRoom;
            LicenseShortfall = licenseShortfall;
            Dunning = dunning;
        }

        public int? LicenseRoom { get; }

        public int? LicenseShortfall { get; }

        public global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_Dunning Dunning { get; }

        public virtual bool Equals(global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_WorkspaceBilling? other)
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

            return Object.Equals(LicenseRoom, other.LicenseRoom) && Object.Equals(LicenseShortfall, other.LicenseShortfall) && (((Dunning is null) && (other.Dunning is null)) || (Dunning is not null && Dunning.Equals(other.Dunning)));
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

            return Equals((global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_WorkspaceBilling)obj);
        }

        public override int GetHashCode()
        {
            const int HashCodeInitialPrimeNumber = 5;
            const int HashCodeMultiplierPrimeNumber = 397;
            int hashCode = HashCodeInitialPrimeNumber;
            if (LicenseRoom != null)
            {
                hashCode ^= HashCodeMultiplierPrimeNumber * LicenseRoom.GetHashCode();
            }
            if (LicenseShortfall != null)
            {
                hashCode ^= HashCodeMultiplierPrimeNumber * LicenseShortfall.GetHashCode();
            }
            if (Dunning != null)
            {
                hashCode ^= HashCodeMultiplierPrimeNumber * Dunning.GetHashCode();
            }

            return hashCode;
        }
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    [SuppressMessage("Security", "CA5351", Justification="Used to compute non-cryptographic hashes")]
    public class BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_LicensePool : IEquatable<global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_LicensePool>, global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_LicensePool, global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools, global::Ixdalor.GraphQL.IBillingLicensePoolFields
    {
        public BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_LicensePool(int quantity, int assigned, int invited, int unassigned, int? cap, global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price price)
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

        public virtual bool Equals(global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_LicensePool? other)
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

            return Object.Equals(Quantity, other.Quantity) && Object.Equals(Assigned, other.Assigned) && Object.Equals(Invited, other.Invited) && Object.Equals(Unassigned, other.Unassigned) && Object.Equals(Cap, other.Cap) && Price.Equals(other.Price);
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

            return Equals((global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_LicensePool)obj);
        }

        public override int GetHashCode()
        {
            const int HashCodeInitialPrimeNumber = 5;
            const int HashCodeMultiplierPrimeNumber = 397;
            int hashCode = HashCodeInitialPrimeNumber;
            hashCode ^= HashCodeMultiplierPrimeNumber * Quantity.GetHashCode();
            hashCode ^= HashCodeMultiplierPrimeNumber * Assigned.GetHashCode();
            hashCode ^= HashCodeMultiplierPrimeNumber * Invited.GetHashCode();
            hashCode ^= HashCodeMultiplierPrimeNumber * Unassigned.GetHashCode();
            if (Cap != null)
            {
                hashCode ^= HashCodeMultiplierPrimeNumber * Cap.GetHashCode();
            }
            hashCode ^= HashCodeMultiplierPrimeNumber * Price.GetHashCode();

            return hashCode;
        }
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    [SuppressMessage("Security", "CA5351", Justification="Used to compute non-cryptographic hashes")]
    public class BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_SubscriptionItem : IEquatable<global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_SubscriptionItem>, global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_SubscriptionItem, global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items
    {
        public BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_SubscriptionItem(string id, int quantity, global::System.DateTimeOffset currentPeriodEnd, global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_Price price)
        {
            Id = id;
            Quantity = quantity;
            CurrentPeriodEnd = currentPeriodEnd;
            Price = price;
        }

        public string Id { get; }

        public int Quantity { get; }

        public global::System.DateTimeOffset CurrentPeriodEnd { get; }

        public global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_Price Price { get; }

        public virtual bool Equals(global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_SubscriptionItem? other)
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

            return Id.Equals(other.Id) && Object.Equals(Quantity, other.Quantity) && CurrentPeriodEnd.Equals(other.CurrentPeriodEnd) && Price.Equals(other.Price);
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

            return Equals((global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_SubscriptionItem)obj);
        }

        public override int GetHashCode()
        {
            const int HashCodeInitialPrimeNumber = 5;
            const int HashCodeMultiplierPrimeNumber = 397;
            int hashCode = HashCodeInitialPrimeNumber;
            hashCode ^= HashCodeMultiplierPrimeNumber * Id.GetHashCode();
            hashCode ^= HashCodeMultiplierPrimeNumber * Quantity.GetHashCode();
            hashCode ^= HashCodeMultiplierPrimeNumber * CurrentPeriodEnd.GetHashCode();
            hashCode ^= HashCodeMultiplierPrimeNumber * Price.GetHashCode();

            return hashCode;
        }
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    [SuppressMessage("Security", "CA5351", Justification="Used to compute non-cryptographic hashes")]
    public class BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Discount_Discount : IEquatable<global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Discount_Discount>, global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Discount_Discount, global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Discount, global::Ixdalor.GraphQL.IBillingDiscountFields
    {
        public BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Discount_Discount(string code, double? percentOff, global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_Discount_AmountOff? amountOff, global::Ixdalor.GraphQL.DiscountDuration duration, int? durationInMonths, global::System.DateTimeOffset? startedAt, global::System.DateTimeOffset? endsAt)
        {
            Code = code;
            PercentOff = percentOff;
            AmountOff = amountOff;
            Duration = duration;
            DurationInMonths = durationInMonths;
            StartedAt = startedAt;
            EndsAt = endsAt;
        }

        public string Code { get; }

        public double? PercentOff { get; }

        public global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_Discount_AmountOff? AmountOff { get; }

        public global::Ixdalor.GraphQL.DiscountDuration Duration { get; }

        public int? DurationInMonths { get; }

        public global::System.DateTimeOffset? StartedAt { get; }

        public global::System.DateTimeOffset? EndsAt { get; }

        public virtual bool Equals(global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Discount_Discount? other)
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

            return ((Code is null && other.Code is null) || (Code is not null && Code.Equals(other.Code))) && Object.Equals(PercentOff, other.PercentOff) && ((AmountOff is null && other.AmountOff is null) || (AmountOff is not null && AmountOff.Equals(other.AmountOff))) && Duration.Equals(other.Duration) && Object.Equals(DurationInMonths, other.DurationInMonths) && ((StartedAt is null && other.StartedAt is null) || (StartedAt is not null && StartedAt.Equals(other.StartedAt))) && ((EndsAt is null && other.EndsAt is null) || (EndsAt is not null && EndsAt.Equals(other.EndsAt)));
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

            return Equals((global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Discount_Discount)obj);
        }

        public override int GetHashCode()
        {
            const int HashCodeInitialPrimeNumber = 5;
            const int HashCodeMultiplierPrimeNumber = 397;
            int hashCode = HashCodeInitialPrimeNumber;
            if (Code != null)
            {
                hashCode ^= HashCodeMultiplierPrimeNumber * Code.GetHashCode();
            }
            if (PercentOff != null)
            {
                hashCode ^= HashCodeMultiplierPrimeNumber * PercentOff.GetHashCode();
            }
            if (AmountOff != null)
            {
                hashCode ^= HashCodeMultiplierPrimeNumber * AmountOff.GetHashCode();
            }
            hashCode ^= HashCodeMultiplierPrimeNumber * Duration.GetHashCode();
            if (DurationInMonths != null)
            {
                hashCode ^= HashCodeMultiplierPrimeNumber * DurationInMonths.GetHashCode();
            }
            if (StartedAt != null)
            {
                hashCode ^= HashCodeMultiplierPrimeNumber * StartedAt.GetHashCode();
            }
            if (EndsAt != null)
            {
                hashCode ^= HashCodeMultiplierPrimeNumber * EndsAt.GetHashCode();
            }

            return hashCode;
        }
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    [SuppressMessage("Security", "CA5351", Justification="Used to compute non-cryptographic hashes")]
    public class BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_Dunning_Dunning : IEquatable<global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_Dunning_Dunning>, global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_Dunning_Dunning, global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_Dunning, global::Ixdalor.GraphQL.IBillingDunningFields
    {
        public BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_Dunning_Dunning(global::System.DateTimeOffset failedAt, global::System.DateTimeOffset? nextAttemptAt, global::System.DateTimeOffset? accessEndsAt, string? paymentMethodLast4)
        {
            FailedAt = failedAt;
            NextAttemptAt = nextAttemptAt;
            AccessEndsAt = accessEndsAt;
            PaymentMethodLast4 = paymentMethodLast4;
        }

        public global::System.DateTimeOffset FailedAt { get; }

        public global::System.DateTimeOffset? NextAttemptAt { get; }

        public global::System.DateTimeOffset? AccessEndsAt { get; }

        public string? PaymentMethodLast4 { get; }

        public virtual bool Equals(global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_Dunning_Dunning? other)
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

            return FailedAt.Equals(other.FailedAt) && ((NextAttemptAt is null && other.NextAttemptAt is null) || (NextAttemptAt is not null && NextAttemptAt.Equals(other.NextAttemptAt))) && ((AccessEndsAt is null && other.AccessEndsAt is null) || (AccessEndsAt is not null && AccessEndsAt.Equals(other.AccessEndsAt))) && ((PaymentMethodLast4 is null && other.PaymentMethodLast4 is null) || (PaymentMethodLast4 is not null && PaymentMethodLast4.Equals(other.PaymentMethodLast4)));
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

            return Equals((global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_Dunning_Dunning)obj);
        }

        public override int GetHashCode()
        {
            const int HashCodeInitialPrimeNumber = 5;
            const int HashCodeMultiplierPrimeNumber = 397;
            int hashCode = HashCodeInitialPrimeNumber;
            hashCode ^= HashCodeMultiplierPrimeNumber * FailedAt.GetHashCode();
            if (NextAttemptAt != null)
            {
                hashCode ^= HashCodeMultiplierPrimeNumber * NextAttemptAt.GetHashCode();
            }
            if (AccessEndsAt != null)
            {
                hashCode ^= HashCodeMultiplierPrimeNumber * AccessEndsAt.GetHashCode();
            }
            if (PaymentMethodLast4 != null)
            {
                hashCode ^= HashCodeMultiplierPrimeNumber * PaymentMethodLast4.GetHashCode();
            }

            return hashCode;
        }
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    [SuppressMessage("Security", "CA5351", Justification="Used to compute non-cryptographic hashes")]
    public class BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price_Price : IEquatable<global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price_Price>, global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price_Price, global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price, global::Ixdalor.GraphQL.IBillingPriceFields
    {
        public BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price_Price(string id, string currency, global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Amount amount, global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Recurring? recurring, global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Product product)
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

        public virtual bool Equals(global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price_Price? other)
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

            return Id.Equals(other.Id) && Currency.Equals(other.Currency) && Amount.Equals(other.Amount) && ((Recurring is null && other.Recurring is null) || (Recurring is not null && Recurring.Equals(other.Recurring))) && Product.Equals(other.Product);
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

            return Equals((global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price_Price)obj);
        }

        public override int GetHashCode()
        {
            const int HashCodeInitialPrimeNumber = 5;
            const int HashCodeMultiplierPrimeNumber = 397;
            int hashCode = HashCodeInitialPrimeNumber;
            hashCode ^= HashCodeMultiplierPrimeNumber * Id.GetHashCode();
            hashCode ^= HashCodeMultiplierPrimeNumber * Currency.GetHashCode();
            hashCode ^= HashCodeMultiplierPrimeNumber * Amount.GetHashCode();
            if (Recurring != null)
            {
                hashCode ^= HashCodeMultiplierPrimeNumber * Recurring.GetHashCode();
            }
            hashCode ^= HashCodeMultiplierPrimeNumber * Product.GetHashCode();

            return hashCode;
        }
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    [SuppressMessage("Security", "CA5351", Justification="Used to compute non-cryptographic hashes")]
    public class BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_Price_Price : IEquatable<global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_Price_Price>, global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_Price_Price, global::Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_Price, global::Ixdalor.GraphQL.IBillingPriceFields
    {
        public BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_Price_Price(string id, string currency, global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Amount amount, global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Recurring? recurring, global::Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Product product)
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

        public virtual bool Equals(global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_Price_Price? other)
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

            return Id.Equals(other.Id) && Currency.Equals(other.Currency) && Amount.Equals(other.Amount) && ((Recurring is null && other.Recurring is null) || (Recurring is not null && Recurring.Equals(other.Recurring))) && Product.Equals(other.Product);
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

            return Equals((global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_Price_Price)obj);
        }

        public override int GetHashCode()
        {
            const int HashCodeInitialPrimeNumber = 5;
            const int HashCodeMultiplierPrimeNumber = 397;
            int hashCode = HashCodeInitialPrimeNumber;
            hashCode ^= HashCodeMultiplierPrimeNumber * Id.GetHashCode();
            hashCode ^= HashCodeMultiplierPrimeNumber * Currency.GetHashCode();
            hashCode ^= HashCodeMultiplierPrimeNumber * Amount.GetHashCode();
            if (Recurring != null)
            {
                hashCode ^= HashCodeMultiplierPrimeNumber * Recurring.GetHashCode();
            }
            hashCode ^= HashCodeMultiplierPrimeNumber * Product.GetHashCode();

            return hashCode;
        }
    }
}
