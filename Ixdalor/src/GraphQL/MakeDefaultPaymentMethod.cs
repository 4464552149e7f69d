using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL;

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IMakeDefaultPaymentMethodMutation
    : global::StrawberryShake.IOperationRequestFactory
{
    new global::Ixdalor.GraphQL.IMakeDefaultPaymentMethodMutation With(
        global::System.Action<global::StrawberryShake.OperationRequest> configure);

    new global::Ixdalor.GraphQL.IMakeDefaultPaymentMethodMutation WithRequestUri(
        global::System.Uri requestUri);

    new global::Ixdalor.GraphQL.IMakeDefaultPaymentMethodMutation WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.IMakeDefaultPaymentMethodResult>> ExecuteAsync(
        global::System.Guid workspaceId,
        string paymentMethodId,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.IMakeDefaultPaymentMethodResult>> Watch(
        global::System.Guid workspaceId,
        string paymentMethodId,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IMakeDefaultPaymentMethodResult
{
    global::Ixdalor.GraphQL.IMakeDefaultPaymentMethod_Billing Billing { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IMakeDefaultPaymentMethod_Billing
{
    global::Ixdalor.GraphQL.IMakeDefaultPaymentMethod_Billing_MakeDefaultPaymentMethod? MakeDefaultPaymentMethod { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IMakeDefaultPaymentMethod_Billing_MakeDefaultPaymentMethod
{
    string Id { get; }

    string? DefaultPaymentMethodId { get; }
}
