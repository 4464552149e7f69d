/*
 * The workspace returned by the plans query: its Id Guid and a read-only list of available
 * subscription products.
 */
using System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingPlans_Workspace
    {
        global::System.Guid Id { get; }

        global::System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.IBillingPlans_Workspace_AvailableSubscriptionProducts> AvailableSubscriptionProducts { get; }
    }
}
