/*
 * Top of the memberships result, holding the Me object, whose WorkspaceUsers list carries each
 * membership.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingMembershipsResult
    {
        Ixdalor.GraphQL.IBillingMemberships_Me Me { get; }
    }
}
