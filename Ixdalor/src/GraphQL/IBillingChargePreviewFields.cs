/*
 * Describes a billing charge preview: DueToday, ProrationCredit and NextChargeAmount each carry
 * integer cents plus a currency string, Discount holds any discount, and Lines itemizes the
 * charges.
 */
using System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingChargePreviewFields
    {
        Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_DueToday DueToday { get; }

        Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_ProrationCredit ProrationCredit { get; }

        Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_Discount Discount { get; }

        Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_NextChargeAmount NextChargeAmount { get; }

        /// <summary>
        /// NextChargeAt and TrialEndsAt are nullable and may be absent, while ProrationDate below
        /// is non-nullable and always set.
        /// </summary>
        global::System.DateTimeOffset? NextChargeAt { get; }

        global::System.DateTimeOffset? TrialEndsAt { get; }

        global::System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_Lines> Lines { get; }

        global::System.DateTimeOffset ProrationDate { get; }
    }
}
