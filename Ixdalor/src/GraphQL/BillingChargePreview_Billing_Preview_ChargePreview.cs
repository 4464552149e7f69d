using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Internal;
using StrawberryShake.Serialization;
using StrawberryShake.Transport.Http;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingChargePreview_Billing_Preview_ChargePreview
        : global::System.IEquatable<BillingChargePreview_Billing_Preview_ChargePreview>
        , IBillingChargePreview_Billing_Preview_ChargePreview
        , IBillingChargePreview_Billing_Preview
        , IBillingChargePreviewFields
    {
        public BillingChargePreview_Billing_Preview_ChargePreview(
            global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_DueToday dueToday,
            global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_ProrationCredit prorationCredit,
            global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_Discount? discount,
            global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_NextChargeAmount nextChargeAmount,
            global::System.DateTimeOffset? nextChargeAt,
            global::System.DateTimeOffset? trialEndsAt,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_Lines> lines,
            global::System.DateTimeOffset prorationDate)
        {
            DueToday = dueToday;
            ProrationCredit = prorationCredit;
            Discount = discount;
            NextChargeAmount = nextChargeAmount;
            NextChargeAt = nextChargeAt;
            TrialEndsAt = trialEndsAt;
            Lines = lines;
            ProrationDate = prorationDate;
        }

        public global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_DueToday DueToday { get; }

        public global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_ProrationCredit ProrationCredit { get; }

        public global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_Discount? Discount { get; }

        public global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_NextChargeAmount NextChargeAmount { get; }

        public global::System.DateTimeOffset? NextChargeAt { get; }

        public global::System.DateTimeOffset? TrialEndsAt { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_Lines> Lines { get; }

        public global::System.DateTimeOffset ProrationDate { get; }

        public virtual global::System.Boolean Equals(BillingChargePreview_Billing_Preview_ChargePreview? other)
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

            return DueToday.Equals(other.DueToday)
                && ProrationCredit.Equals(other.ProrationCredit)
                && ((Discount is null && other.Discount is null) || (Discount is not null && Discount.Equals(other.Discount)))
                && NextChargeAmount.Equals(other.NextChargeAmount)
                && ((!NextChargeAt.HasValue && !other.NextChargeAt.HasValue) || (NextChargeAt.HasValue && NextChargeAt.Equals(other.NextChargeAt)))
                && ((!TrialEndsAt.HasValue && !other.TrialEndsAt.HasValue) || (TrialEndsAt.HasValue && TrialEndsAt.Equals(other.TrialEndsAt)))
                && ComparisonHelper.SequenceEqual(Lines, other.Lines)
                && ProrationDate.Equals(other.ProrationDate);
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

            return Equals((BillingChargePreview_Billing_Preview_ChargePreview)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= (397 * DueToday.GetHashCode());
                hashCode ^= (397 * ProrationCredit.GetHashCode());
                if (Discount is not null)
                {
                    hashCode ^= (397 * Discount.GetHashCode());
                }
                hashCode ^= (397 * NextChargeAmount.GetHashCode());
                if (NextChargeAt.HasValue)
                {
                    hashCode ^= (397 * NextChargeAt!.GetHashCode());
                }
                if (TrialEndsAt.HasValue)
                {
                    hashCode ^= (397 * TrialEndsAt!.GetHashCode());
                }
                foreach (var item in Lines)
                {
                    hashCode ^= (397 * item.GetHashCode());
                }
                hashCode ^= (397 * ProrationDate.GetHashCode());
                return hashCode;
            }
        }
    }
}
