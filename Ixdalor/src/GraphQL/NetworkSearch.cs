using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL;

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface INetworkSearchQuery
    : global::StrawberryShake.IOperationRequestFactory
{
    new global::Ixdalor.GraphQL.INetworkSearchQuery With(
        global::System.Action<global::StrawberryShake.OperationRequest> configure);

    new global::Ixdalor.GraphQL.INetworkSearchQuery WithRequestUri(
        global::System.Uri requestUri);

    new global::Ixdalor.GraphQL.INetworkSearchQuery WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.INetworkSearchResult>> ExecuteAsync(
        string search,
        string sri,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.INetworkSearchResult>> Watch(
        string search,
        string sri,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface INetworkSearchResult
{
    global::System.Collections.Generic.IReadOnlyList<
        global::Ixdalor.GraphQL.INetworkSearch_Network> Network { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface INetworkSearch_Network
{
    global::Ixdalor.GraphQL.INetworkSearch_Network_User User { get; }

    global::System.Nullable<bool> HasAccessToContext { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface INetworkSearch_Network_User : global::Ixdalor.GraphQL.ICommentAuthorFields
{
    string PrimaryEmail { get; }
}
