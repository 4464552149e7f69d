#nullable enable

namespace Ixdalor.GraphQL;

/// <summary>
/// The WorkspacePaymentSummary query text and its hash; one shared instance serves every request.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class WorkspacePaymentSummaryQueryDocument : global::StrawberryShake.IDocument
{
    private WorkspacePaymentSummaryQueryDocument()
    {
    }

    public static WorkspacePaymentSummaryQueryDocument Instance { get; } = new WorkspacePaymentSummaryQueryDocument();

    public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Query;

    public global::System.ReadOnlySpan<byte> Body => "query WorkspacePaymentSummary($workspaceId: UUID!) { workspace(workspaceId: $workspaceId) { __typename id stripeCustomer { __typename id defaultPaymentMethodId email name paymentMethods { __typename ...BillingPaymentMethodFields } } } } fragment BillingPaymentMethodFields on PaymentMethod { id card { __typename brand last4 expMonth expYear } }"u8;

    /// <summary>
    /// The md5 of Body; it must change whenever Body changes.
    /// </summary>
    public global::StrawberryShake.DocumentHash Hash { get; } = new global::StrawberryShake.DocumentHash("md5Hash", "0bf90dc6520f82d39410660ccb0eca40");

    public override string ToString() => global::System.Text.Encoding.UTF8.GetString(Body);
}
