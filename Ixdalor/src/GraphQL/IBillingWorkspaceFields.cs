/*
 * Describes a workspace by Id, DisplayName, LogoUrl and Subdomain, the IsEnterprise and
 * IsPurchaseOrder flags, the OwnerId Guid and an Int32 MemberCount, all of them non-nullable.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingWorkspaceFields
    {
        global::System.Guid Id { get; }

        global::System.String DisplayName { get; }

        global::System.Boolean IsEnterprise { get; }

        global::System.Boolean IsPurchaseOrder { get; }

        global::System.Guid OwnerId { get; }

        global::System.String LogoUrl { get; }

        global::System.Int32 MemberCount { get; }

        global::System.String Subdomain { get; }
    }
}
