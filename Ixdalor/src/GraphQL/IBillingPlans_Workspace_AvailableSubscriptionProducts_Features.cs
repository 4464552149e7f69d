/*
 * Keeps a product's feature strings in three separate read-only lists, Highlighted, Included and
 * Excluded, each holding plain strings rather than structured feature objects.
 */
using System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingPlans_Workspace_AvailableSubscriptionProducts_Features
    {
        global::System.Collections.Generic.IReadOnlyList<global::System.String> Highlighted { get; }

        global::System.Collections.Generic.IReadOnlyList<global::System.String> Included { get; }

        global::System.Collections.Generic.IReadOnlyList<global::System.String> Excluded { get; }
    }
}
