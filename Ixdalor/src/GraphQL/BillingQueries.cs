using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport.Http;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class CancelSubscription_Billing_CancelSubscription_Subscription
        : global::System.IEquatable<CancelSubscription_Billing_CancelSubscription_Subscription>
        , ICancelSubscription_Billing_CancelSubscription_Subscription
        , ICancelSubscription_Billing_CancelSubscription
    {
        public CancelSubscription_Billing_CancelSubscription_Subscription(
            string id,
            global::Ixdalor.GraphQL.SubscriptionStatusType status,
            int? cancelAt,
            bool cancelAtPeriodEnd)
        {
            Id = id;
            Status = status;
            CancelAt = cancelAt;
            CancelAtPeriodEnd = cancelAtPeriodEnd;
        }

        public string Id { get; }

        public global::Ixdalor.GraphQL.SubscriptionStatusType Status { get; }

        public int? CancelAt { get; }

        public bool CancelAtPeriodEnd { get; }

        public virtual global::System.Boolean Equals(CancelSubscription_Billing_CancelSubscription_Subscription? other)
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
                && Equals(CancelAt, other.CancelAt)
                && Equals(CancelAtPeriodEnd, other.CancelAtPeriodEnd);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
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

            return Equals((CancelSubscription_Billing_CancelSubscription_Subscription)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= (397 * Id.GetHashCode());
                hashCode ^= (397 * Status.GetHashCode());
                if (CancelAt.HasValue)
                {
                    hashCode ^= (397 * CancelAt!.GetHashCode());
                }
                hashCode ^= (397 * CancelAtPeriodEnd.GetHashCode());
                return hashCode;
            }
        }
    }
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class ResumeSubscription_Billing_ResumeSubscription_Subscription
        : global::System.IEquatable<ResumeSubscription_Billing_ResumeSubscription_Subscription>
        , IResumeSubscription_Billing_ResumeSubscription_Subscription
        , IResumeSubscription_Billing_ResumeSubscription
    {
        public ResumeSubscription_Billing_ResumeSubscription_Subscription(
            string id,
            global::Ixdalor.GraphQL.SubscriptionStatusType status,
            int? cancelAt,
            bool cancelAtPeriodEnd)
        {
            Id = id;
            Status = status;
            CancelAt = cancelAt;
            CancelAtPeriodEnd = cancelAtPeriodEnd;
        }

        public string Id { get; }

        public global::Ixdalor.GraphQL.SubscriptionStatusType Status { get; }

        public int? CancelAt { get; }

        public bool CancelAtPeriodEnd { get; }

        public virtual global::System.Boolean Equals(ResumeSubscription_Billing_ResumeSubscription_Subscription? other)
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
                && Equals(CancelAt, other.CancelAt)
                && Equals(CancelAtPeriodEnd, other.CancelAtPeriodEnd);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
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

            return Equals((ResumeSubscription_Billing_ResumeSubscription_Subscription)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= (397 * Id.GetHashCode());
                hashCode ^= (397 * Status.GetHashCode());
                if (CancelAt.HasValue)
                {
                    hashCode ^= (397 * CancelAt!.GetHashCode());
                }
                hashCode ^= (397 * CancelAtPeriodEnd.GetHashCode());
                return hashCode;
            }
        }
    }
}
