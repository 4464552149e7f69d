/*
 * Flags whether the workspace user id, price id, discount code and proration date of a change
 * price intent were assigned.
 */
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    internal interface IChangePriceIntentInfo
    {
        bool IsWorkspaceUserIdSet { get; }

        bool IsPriceIdSet { get; }

        bool IsDiscountCodeSet { get; }

        bool IsProrationDateSet { get; }
    }
}
