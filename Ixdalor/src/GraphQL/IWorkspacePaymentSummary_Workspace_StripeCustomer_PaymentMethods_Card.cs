/*
 * Card details of a payment method in the payment summary: brand, last four digits, and the expiry
 * month and year as integers.
 */
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IWorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethods_Card
    {
        string Brand { get; }

        string Last4 { get; }

        int ExpMonth { get; }

        int ExpYear { get; }
    }
}
