/*
 * Flags which billing intent variant was assigned: purchase licenses, release licenses, or change
 * price.
 */
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    internal interface IBillingIntentInfo
    {
        bool IsPurchaseLicensesSet { get; }

        bool IsReleaseLicensesSet { get; }

        bool IsChangePriceSet { get; }
    }
}
