using System;
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// The possible stripe invoice states.
    /// <para>
    /// Learn more about [the lifecycle of
    /// invoices](https://stripe.com/docs/billing/invoices/workflow#workflow-overview).
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public enum InvoiceStatus
    {
        /// <summary>
        /// The invoice is in DRAFT state.
        /// </summary>
        Draft,

        /// <summary>
        /// The invoice is in OPEN state.
        /// </summary>
        Open,

        /// <summary>
        /// The invoice is in PAID state.
        /// </summary>
        Paid,

        /// <summary>
        /// The invoice is in UNCOLLECTIBLE state.
        /// </summary>
        Uncollectible,

        /// <summary>
        /// The invoice is in VOID state.
        /// </summary>
        Void,
    }
}
