/*
 * Describes a price: a string Id and Currency, plus Amount, Recurring and Product objects whose
 * types come from the memberships query. Currency lives here, while Amount holds only cents.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingPriceFields
    {
        global::System.String Id { get; }

        global::System.String Currency { get; }

        Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Amount Amount { get; }

        Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Recurring Recurring { get; }

        Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Product Product { get; }
    }
}
