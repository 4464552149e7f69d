/*
 * Describes a product by string Id, Name and Description, plus Metadata, Features and Prices, all
 * typed from the plans query's AvailableSubscriptionProducts shapes.
 */
using System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingProductFields
    {
        global::System.String Id { get; }

        global::System.String Name { get; }

        global::System.String Description { get; }

        Ixdalor.GraphQL.IBillingPlans_Workspace_AvailableSubscriptionProducts_Metadata Metadata { get; }

        Ixdalor.GraphQL.IBillingPlans_Workspace_AvailableSubscriptionProducts_Features Features { get; }

        /// <summary>
        /// Prices is a read-only list, so one product can carry several prices.
        /// </summary>
        global::System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices> Prices { get; }
    }
}
