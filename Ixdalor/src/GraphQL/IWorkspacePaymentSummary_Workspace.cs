/*
 * Workspace as returned by the payment summary query: its Guid identifier and the Stripe customer
 * record linked to it.
 */
using System;
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IWorkspacePaymentSummary_Workspace
    {
        global::System.Guid Id { get; }

        global::Ixdalor.GraphQL.IWorkspacePaymentSummary_Workspace_StripeCustomer StripeCustomer { get; }
    }
}
