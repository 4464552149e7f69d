/*
 * Describes the parameterless agents query: ExecuteAsync takes only a cancellation token and
 * returns one IAgentsResult, Watch returns an observable of results, and the three With methods
 * return IAgentsQuery so configuration can be chained before either call.
 */
using System;
using System.Net.Http;
using StrawberryShake;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IAgentsQuery
        : StrawberryShake.IOperationRequestFactory
    {
        IAgentsQuery With(Action<OperationRequest> configure);

        IAgentsQuery WithRequestUri(Uri requestUri);

        IAgentsQuery WithHttpClient(System.Net.Http.HttpClient httpClient);

        System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IAgentsResult>> ExecuteAsync(System.Threading.CancellationToken cancellationToken = default);

        System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IAgentsResult>> Watch(StrawberryShake.ExecutionStrategy? strategy = default);
    }
}
