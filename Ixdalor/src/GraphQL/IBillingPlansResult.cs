/*
 * Top of the plans result, holding the Workspace object that lists its available subscription
 * products.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingPlansResult
    {
        Ixdalor.GraphQL.IBillingPlans_Workspace Workspace { get; }
    }
}
