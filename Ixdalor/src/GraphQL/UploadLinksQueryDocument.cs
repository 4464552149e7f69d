#nullable enable

namespace Ixdalor.GraphQL;

/// <summary>
/// The UploadLinks query text and its hash; one shared instance serves every request.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class UploadLinksQueryDocument : global::StrawberryShake.IDocument
{
    private UploadLinksQueryDocument()
    {
    }

    public static UploadLinksQueryDocument Instance { get; } = new UploadLinksQueryDocument();

    public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Query;

    public global::System.ReadOnlySpan<byte> Body => "query UploadLinks { me { __typename id entitlements { __typename feature } uploadLinks { __typename id expiresAt passwordRequired name softDeletedAt jobs { __typename id } insertedAt agent { __typename id displayName online } destination { __typename displayName } creator { __typename primaryEmail profilePictureUrl } } } }"u8;

    /// <summary>
    /// The md5 of Body; it must change whenever Body changes.
    /// </summary>
    public global::StrawberryShake.DocumentHash Hash { get; } = new global::StrawberryShake.DocumentHash("md5Hash", "c0282507c4870b4935c4c350fc5017ae");

    public override string ToString() => global::System.Text.Encoding.UTF8.GetString(Body);
}
