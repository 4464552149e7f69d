/*
 * Stripe customer fields selected by the payment summary query: identity, email and name, the
 * default payment method id, and a read-only list of the customer's payment methods.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IWorkspacePaymentSummary_Workspace_StripeCustomer
    {
        string Id { get; }

        string Email { get; }

        string Name { get; }

        string DefaultPaymentMethodId { get; }

        IReadOnlyList<global::Ixdalor.GraphQL.IWorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethods> PaymentMethods { get; }
    }
}
