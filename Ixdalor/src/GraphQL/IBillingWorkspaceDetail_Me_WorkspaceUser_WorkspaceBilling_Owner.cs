/*
 * The workspace owner as a person record: an Id Guid, DisplayName, PrimaryEmail and
 * ProfilePictureUrl, matching the admin record field for field.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Owner
    {
        global::System.Guid Id { get; }

        global::System.String DisplayName { get; }

        global::System.String PrimaryEmail { get; }

        global::System.String ProfilePictureUrl { get; }
    }
}
