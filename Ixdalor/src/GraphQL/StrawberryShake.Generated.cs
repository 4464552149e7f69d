using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingChargePreview_Billing_Preview_Discount_Discount : IEquatable<BillingChargePreview_Billing_Preview_Discount_Discount>, IBillingChargePreview_Billing_Preview_Discount_Discount, IBillingChargePreview_Billing_Preview_Discount, IBillingDiscountFields
    {
        public BillingChargePreview_Billing_Preview_Discount_Discount(string? code, double? percentOff, IBillingChargePreview_Billing_Preview_Discount_AmountOff? amountOff, DiscountDuration duration, int? durationInMonths, DateTimeOffset? startedAt, DateTimeOffset? endsAt)
        {
            Code = code;
            PercentOff = percentOff;
            AmountOff = amountOff;
            Duration = duration;
            DurationInMonths = durationInMonths;
            StartedAt = startedAt;
            EndsAt = endsAt;
        }

        public string? Code { get; }

        public double? PercentOff { get; }

        public IBillingChargePreview_Billing_Preview_Discount_AmountOff? AmountOff { get; }

        public DiscountDuration Duration { get; }

        public int? DurationInMonths { get; }

        public DateTimeOffset? StartedAt { get; }

        public DateTimeOffset? EndsAt { get; }

        public virtual bool Equals(BillingChargePreview_Billing_Preview_Discount_Discount? other)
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

            return (Code == null && other.Code == null || Code != null && Code.Equals(other.Code))
                && Equals(PercentOff, other.PercentOff)
                && (AmountOff == null && other.AmountOff == null || AmountOff != null && AmountOff.Equals(other.AmountOff))
                && Duration.Equals(other.Duration)
                && Equals(DurationInMonths, other.DurationInMonths)
                && (!StartedAt.HasValue && !other.StartedAt.HasValue || StartedAt.HasValue && StartedAt.Equals(other.StartedAt))
                && (!EndsAt.HasValue && !other.EndsAt.HasValue || EndsAt.HasValue && EndsAt.Equals(other.EndsAt));
        }

        public override bool Equals(object obj)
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

            return Equals((BillingChargePreview_Billing_Preview_Discount_Discount)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hash = 5;
                if (Code is not null)
                {
                    hash ^= 397 * Code.GetHashCode();
                }
                
                if (PercentOff is not null)
                {
                    hash ^= 397 * PercentOff.GetHashCode();
                }
                
                if (AmountOff is not null)
                {
                    hash ^= 397 * AmountOff.GetHashCode();
                }
                
                hash ^= 397 * Duration.GetHashCode();
                
                if (DurationInMonths is not null)
                {
                    hash ^= 397 * DurationInMonths.GetHashCode();
                }
                
                if (StartedAt is not null)
                {
                    hash ^= 397 * StartedAt.GetHashCode();
                }
                
                if (EndsAt is not null)
                {
                    hash ^= 397 * EndsAt.GetHashCode();
                }
                
                return hash;
            }
        }
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingChargePreview_Billing_Preview_Lines_PreviewLine : IEquatable<BillingChargePreview_Billing_Preview_Lines_PreviewLine>, IBillingChargePreview_Billing_Preview_Lines_PreviewLine, IBillingChargePreview_Billing_Preview_Lines
    {
        public BillingChargePreview_Billing_Preview_Lines_PreviewLine(string description, int quantity, IBillingChargePreview_Billing_Preview_Lines_Amount amount, bool isProration)
        {
            Description = description;
            Quantity = quantity;
            Amount = amount;
            IsProration = isProration;
        }

        public string Description { get; }

        public int Quantity { get; }

        public IBillingChargePreview_Billing_Preview_Lines_Amount Amount { get; }

        public bool IsProration { get; }

        public virtual bool Equals(BillingChargePreview_Billing_Preview_Lines_PreviewLine? other)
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

            return (Description == null && other.Description == null || Description != null && Description.Equals(other.Description))
                && Equals(Quantity, other.Quantity)
                && Amount.Equals(other.Amount)
                && Equals(IsProration, other.IsProration);
        }

        public override bool Equals(object obj)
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

            return Equals((BillingChargePreview_Billing_Preview_Lines_PreviewLine)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hash = 5;
                if (Description is not null)
                {
                    hash ^= 397 * Description.GetHashCode();
                }
                
                hash ^= 397 * Quantity.GetHashCode();
                
                hash ^= 397 * Amount.GetHashCode();
                
                hash ^= 397 * IsProration.GetHashCode();
                
                return hash;
            }
        }
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingDiscountCode_Billing_Discount_Discount : IEquatable<BillingDiscountCode_Billing_Discount_Discount>, IBillingDiscountCode_Billing_Discount_Discount, IBillingDiscountCode_Billing_Discount, IBillingDiscountFields
    {
        public BillingDiscountCode_Billing_Discount_Discount(string code, double? percentOff, IBillingChargePreview_Billing_Preview_Discount_AmountOff? amountOff, DiscountDuration duration, int? durationInMonths, DateTimeOffset? startedAt, DateTimeOffset? endsAt)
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

        public IBillingChargePreview_Billing_Preview_Discount_AmountOff? AmountOff { get; }

        public DiscountDuration Duration { get; }

        public int? DurationInMonths { get; }

        public DateTimeOffset? StartedAt { get; }

        public DateTimeOffset? EndsAt { get; }

        public virtual bool Equals(BillingDiscountCode_Billing_Discount_Discount? other)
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

            return (Code == null && other.Code == null || Code != null && Code.Equals(other.Code))
                && Equals(PercentOff, other.PercentOff)
                && (AmountOff == null && other.AmountOff == null || AmountOff != null && AmountOff.Equals(other.AmountOff))
                && Duration.Equals(other.Duration)
                && Equals(DurationInMonths, other.DurationInMonths)
                && (!StartedAt.HasValue && !other.StartedAt.HasValue || StartedAt.HasValue && StartedAt.Equals(other.StartedAt))
                && (!EndsAt.HasValue && !other.EndsAt.HasValue || EndsAt.HasValue && EndsAt.Equals(other.EndsAt));
        }

        public override bool Equals(object obj)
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

            return Equals((BillingDiscountCode_Billing_Discount_Discount)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hash = 5;
                if (Code is not null)
                {
                    hash ^= 397 * Code.GetHashCode();
                }
                
                if (PercentOff is not null)
                {
                    hash ^= 397 * PercentOff.GetHashCode();
                }
                
                if (AmountOff is not null)
                {
                    hash ^= 397 * AmountOff.GetHashCode();
                }
                
                hash ^= 397 * Duration.GetHashCode();
                
                if (DurationInMonths is not null)
                {
                    hash ^= 397 * DurationInMonths.GetHashCode();
                }
                
                if (StartedAt is not null)
                {
                    hash ^= 397 * StartedAt.GetHashCode();
                }
                
                if (EndsAt is not null)
                {
                    hash ^= 397 * EndsAt.GetHashCode();
                }
                
                return hash;
            }
        }
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingMemberships_Me_User : IEquatable<BillingMemberships_Me_User>, IBillingMemberships_Me_User, IBillingMemberships_Me
    {
        public BillingMemberships_Me_User(Guid id, string displayName, IReadOnlyList<IBillingMemberships_Me_WorkspaceUsers> workspaceUsers)
        {
            Id = id;
            DisplayName = displayName;
            WorkspaceUsers = workspaceUsers;
        }

        public Guid Id { get; }

        public string DisplayName { get; }

        public IReadOnlyList<IBillingMemberships_Me_WorkspaceUsers> WorkspaceUsers { get; }

        public virtual bool Equals(BillingMemberships_Me_User? other)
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

            return Id.Equals(other.Id)
                && DisplayName.Equals(other.DisplayName)
                && StrawberryShake.Internal.ComparisonHelper.SequenceEqual(WorkspaceUsers, other.WorkspaceUsers);
        }

        public override bool Equals(object obj)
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

            return Equals((BillingMemberships_Me_User)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hash = 5;
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * DisplayName.GetHashCode();
                foreach (var item in WorkspaceUsers)
                {
                    hash ^= 397 * item.GetHashCode();
                }
                
                return hash;
            }
        }
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingMemberships_Me_WorkspaceUsers_WorkspaceUser : IEquatable<BillingMemberships_Me_WorkspaceUsers_WorkspaceUser>, IBillingMemberships_Me_WorkspaceUsers_WorkspaceUser, IBillingMemberships_Me_WorkspaceUsers, IBillingMembershipFields
    {
        public BillingMemberships_Me_WorkspaceUsers_WorkspaceUser(Guid id, WorkspaceUserRole role, DateTimeOffset? unsubscribedAt, DateTimeOffset? userAckUnsubscribedAt, bool licenseWorks, DateTimeOffset? licenseWorksUntil, IBillingMemberships_Me_WorkspaceUsers_Subscription? subscription, IBillingMemberships_Me_WorkspaceUsers_Price? price, IBillingMemberships_Me_WorkspaceUsers_Workspace workspace)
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
        }

        public Guid Id { get; }

        public WorkspaceUserRole Role { get; }

        public DateTimeOffset? UnsubscribedAt { get; }

        public DateTimeOffset? UserAckUnsubscribedAt { get; }

        public bool LicenseWorks { get; }

        public DateTimeOffset? LicenseWorksUntil { get; }

        public IBillingMemberships_Me_WorkspaceUsers_Subscription? Subscription { get; }

        public IBillingMemberships_Me_WorkspaceUsers_Price? Price { get; }

        public IBillingMemberships_Me_WorkspaceUsers_Workspace Workspace { get; }

        public virtual bool Equals(BillingMemberships_Me_WorkspaceUsers_WorkspaceUser? other)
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

            return Id.Equals(other.Id)
                && Role.Equals(other.Role)
                && (!UnsubscribedAt.HasValue && !other.UnsubscribedAt.HasValue || UnsubscribedAt.HasValue && UnsubscribedAt.Equals(other.UnsubscribedAt))
                && (!UserAckUnsubscribedAt.HasValue && !other.UserAckUnsubscribedAt.HasValue || UserAckUnsubscribedAt.HasValue && UserAckUnsubscribedAt.Equals(other.UserAckUnsubscribedAt))
                && LicenseWorks.Equals(other.LicenseWorks)
                && (!LicenseWorksUntil.HasValue && !other.LicenseWorksUntil.HasValue || LicenseWorksUntil.HasValue && LicenseWorksUntil.Equals(other.LicenseWorksUntil))
                && (Subscription == null && other.Subscription == null || Subscription != null && Subscription.Equals(other.Subscription))
                && (Price == null && other.Price == null || Price != null && Price.Equals(other.Price))
                && Workspace.Equals(other.Workspace);
        }

        public override bool Equals(object obj)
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

            return Equals((BillingMemberships_Me_WorkspaceUsers_WorkspaceUser)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hash = 5;
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * Role.GetHashCode();
                if (UnsubscribedAt is not null)
                {
                    hash ^= 397 * UnsubscribedAt.GetHashCode();
                }
                
                if (UserAckUnsubscribedAt is not null)
                {
                    hash ^= 397 * UserAckUnsubscribedAt.GetHashCode();
                }
                
                hash ^= 397 * LicenseWorks.GetHashCode();
                
                if (LicenseWorksUntil is not null)
                {
                    hash ^= 397 * LicenseWorksUntil.GetHashCode();
                }
                
                if (Subscription is not null)
                {
                    hash ^= 397 * Subscription.GetHashCode();
                }
                
                if (Price is not null)
                {
                    hash ^= 397 * Price.GetHashCode();
                }
                
                hash ^= 397 * Workspace.GetHashCode();
                return hash;
            }
        }
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingMemberships_Me_WorkspaceUsers_Subscription_Subscription : IEquatable<BillingMemberships_Me_WorkspaceUsers_Subscription_Subscription>, IBillingMemberships_Me_WorkspaceUsers_Subscription_Subscription, IBillingMemberships_Me_WorkspaceUsers_Subscription
    {
        public BillingMemberships_Me_WorkspaceUsers_Subscription_Subscription(string id, SubscriptionStatusType status, int? trialEnd)
        {
            Id = id;
            Status = status;
            TrialEnd = trialEnd;
        }

        public string Id { get; }

        public SubscriptionStatusType Status { get; }

        public int? TrialEnd { get; }

        public virtual bool Equals(BillingMemberships_Me_WorkspaceUsers_Subscription_Subscription? other)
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

            return Id.Equals(other.Id)
                && Status.Equals(other.Status)
                && Equals(TrialEnd, other.TrialEnd);
        }

        public override bool Equals(object obj)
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

            return Equals((BillingMemberships_Me_WorkspaceUsers_Subscription_Subscription)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hash = 5;
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * Status.GetHashCode();
                if (TrialEnd is not null)
                {
                    hash ^= 397 * TrialEnd.GetHashCode();
                }
                
                return hash;
            }
        }
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingMemberships_Me_WorkspaceUsers_Price_Price : IEquatable<BillingMemberships_Me_WorkspaceUsers_Price_Price>, IBillingMemberships_Me_WorkspaceUsers_Price_Price, IBillingMemberships_Me_WorkspaceUsers_Price, IBillingPriceFields
    {
        public BillingMemberships_Me_WorkspaceUsers_Price_Price(string id, string currency, IBillingMemberships_Me_WorkspaceUsers_Price_Amount amount, IBillingMemberships_Me_WorkspaceUsers_Price_Recurring? recurring, IBillingMemberships_Me_WorkspaceUsers_Price_Product product)
        {
            Id = id;
            Currency = currency;
            Amount = amount;
            Recurring = recurring;
            Product = product;
        }

        public string Id { get; }

        public string Currency { get; }

        public IBillingMemberships_Me_WorkspaceUsers_Price_Amount Amount { get; }

        public IBillingMemberships_Me_WorkspaceUsers_Price_Recurring? Recurring { get; }

        public IBillingMemberships_Me_WorkspaceUsers_Price_Product Product { get; }

        public virtual bool Equals(BillingMemberships_Me_WorkspaceUsers_Price_Price? other)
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

            return Id.Equals(other.Id)
                && Currency.Equals(other.Currency)
                && Amount.Equals(other.Amount)
                && (Recurring == null && other.Recurring == null || Recurring != null && Recurring.Equals(other.Recurring))
                && Product.Equals(other.Product);
        }

        public override bool Equals(object obj)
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

            return Equals((BillingMemberships_Me_WorkspaceUsers_Price_Price)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hash = 5;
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
}
