using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL;

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IPurchaseLicensesMutation
    : global::StrawberryShake.IOperationRequestFactory
{
    new global::Ixdalor.GraphQL.IPurchaseLicensesMutation With(
        global::System.Action<global::StrawberryShake.OperationRequest> configure);

    new global::Ixdalor.GraphQL.IPurchaseLicensesMutation WithRequestUri(
        global::System.Uri requestUri);

    new global::Ixdalor.GraphQL.IPurchaseLicensesMutation WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.IPurchaseLicensesResult>> ExecuteAsync(
        global::System.Guid workspaceId,
        global::Ixdalor.GraphQL.PurchaseLicensesIntent intent,
        string idempotencyKey,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.IPurchaseLicensesResult>> Watch(
        global::System.Guid workspaceId,
        global::Ixdalor.GraphQL.PurchaseLicensesIntent intent,
        string idempotencyKey,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IPurchaseLicensesResult
{
    global::Ixdalor.GraphQL.IPurchaseLicenses_Licenses Licenses { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IPurchaseLicenses_Licenses
{
    global::Ixdalor.GraphQL.IPurchaseLicenses_Licenses_Purchase? Purchase { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IPurchaseLicenses_Licenses_Purchase
{
    int Quantity { get; }

    int Assigned { get; }

    int Invited { get; }

    int Unassigned { get; }
}
