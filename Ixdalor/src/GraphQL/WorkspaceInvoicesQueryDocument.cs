#nullable enable

namespace Ixdalor.GraphQL;

/// <summary>
/// The WorkspaceInvoices query text and its hash; one shared instance serves every request.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class WorkspaceInvoicesQueryDocument : global::StrawberryShake.IDocument
{
    private WorkspaceInvoicesQueryDocument()
    {
    }

    public static WorkspaceInvoicesQueryDocument Instance { get; } = new WorkspaceInvoicesQueryDocument();

    public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Query;

    public global::System.ReadOnlySpan<byte> Body => "query WorkspaceInvoices($workspaceId: UUID!) { workspace(workspaceId: $workspaceId) { __typename id invoices { __typename id status total amountDue amountPaid paymentDate paymentMethodLast4 pdfDownloadUrl lineItems { __typename id description quantity amount currency } } } }"u8;

    /// <summary>
    /// The md5 of Body; it must change whenever Body changes.
    /// </summary>
    public global::StrawberryShake.DocumentHash Hash { get; } = new global::StrawberryShake.DocumentHash("md5Hash", "f7ed27761985c880d462384f7dd09dac");

    public override string ToString() => global::System.Text.Encoding.UTF8.GetString(Body);
}
