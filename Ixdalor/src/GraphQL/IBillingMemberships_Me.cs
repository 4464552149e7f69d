/*
 * The Me object of the memberships query: an Id Guid, a DisplayName and a read-only WorkspaceUsers
 * list with one entry per workspace user row.
 */
using System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingMemberships_Me
    {
        global::System.Guid Id { get; }

        global::System.String DisplayName { get; }

        global::System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers> WorkspaceUsers { get; }
    }
}
