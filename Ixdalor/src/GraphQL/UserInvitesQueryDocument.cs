#nullable enable

namespace Ixdalor.GraphQL;

/// <summary>
/// The UserInvites query text and its hash; one shared instance serves every request.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class UserInvitesQueryDocument : global::StrawberryShake.IDocument
{
    private UserInvitesQueryDocument()
    {
    }

    public static UserInvitesQueryDocument Instance { get; } = new UserInvitesQueryDocument();

    public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Query;

    public global::System.ReadOnlySpan<byte> Body => "query UserInvites($agentId: UUID!, $folderPath: String!) { entry(agentId: $agentId, path: $folderPath) { __typename permissions { __typename canManageInvites } displayName userInvites { __typename id userRole path user { __typename id displayName primaryEmail profilePictureUrl } } pendingUserInvites { __typename id email userRole path } } agent(id: $agentId) { __typename creator { __typename id displayName primaryEmail profilePictureUrl } } }"u8;

    /// <summary>
    /// The md5 of Body; it must change whenever Body changes.
    /// </summary>
    public global::StrawberryShake.DocumentHash Hash { get; } = new global::StrawberryShake.DocumentHash("md5Hash", "d38ed856f0f510f5e195fbe6a60040b9");

    public override string ToString() => global::System.Text.Encoding.UTF8.GetString(Body);
}
