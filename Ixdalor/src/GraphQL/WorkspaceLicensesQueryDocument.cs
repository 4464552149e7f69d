#nullable enable

namespace Ixdalor.GraphQL;

/// <summary>
/// The WorkspaceLicenses query text and its hash; one shared instance serves every request.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class WorkspaceLicensesQueryDocument : global::StrawberryShake.IDocument
{
    private WorkspaceLicensesQueryDocument()
    {
    }

    public static WorkspaceLicensesQueryDocument Instance { get; } = new WorkspaceLicensesQueryDocument();

    public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Query;

    public global::System.ReadOnlySpan<byte> Body => "query WorkspaceLicenses($workspaceId: UUID!) { workspace(workspaceId: $workspaceId) { __typename id ownerId workspaceUsers { __typename id role unsubscribedAt publicUser { __typename id displayName primaryEmail profilePictureUrl } price { __typename id currency amount { __typename amountCents } recurring { __typename interval intervalCount } product { __typename id name metadata { __typename productType } } } } pendingInvites { __typename id email role priceId createdAt } licensePools { __typename quantity assigned invited unassigned cap price { __typename id currency amount { __typename amountCents } recurring { __typename interval intervalCount } product { __typename id name metadata { __typename productType } } } } billing { __typename licenseRoom licenseShortfall releasableAboveMinimum } } }"u8;

    /// <summary>
    /// The md5 of Body; it must change whenever Body changes.
    /// </summary>
    public global::StrawberryShake.DocumentHash Hash { get; } = new global::StrawberryShake.DocumentHash("md5Hash", "c71d254693480d0857a7cd471f98a797");

    public override string ToString() => global::System.Text.Encoding.UTF8.GetString(Body);
}
