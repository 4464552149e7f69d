using System;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Serialization;
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class WorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethods_Card_CardDetails : global::System.IEquatable<WorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethods_Card_CardDetails>, IWorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethods_Card_CardDetails, IWorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethods_Card
    {
        public WorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethods_Card_CardDetails(string brand, string last4, int expMonth, int expYear)
        {
            Brand = brand;
            Last4 = last4;
            ExpMonth = expMonth;
            ExpYear = expYear;
        }

        public string Brand { get; }

        public string Last4 { get; }

        public int ExpMonth { get; }

        public int ExpYear { get; }

        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.WorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethods_Card_CardDetails? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            return GetType() == other.GetType() &&
                Brand.Equals(other.Brand) &&
                Last4.Equals(other.Last4) &&
                global::System.Object.Equals(ExpMonth, other.ExpMonth) &&
                global::System.Object.Equals(ExpYear, other.ExpYear);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            return obj.GetType() == GetType() && Equals((global::Ixdalor.GraphQL.WorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethods_Card_CardDetails)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Brand.GetHashCode();
                hashCode ^= 397 * Last4.GetHashCode();
                hashCode ^= 397 * ExpMonth.GetHashCode();
                hashCode ^= 397 * ExpYear.GetHashCode();
                return hashCode;
            }
        }
    }
}
