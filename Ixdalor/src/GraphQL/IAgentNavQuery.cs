/*
 * Declares the client entry point for the agent navigation GraphQL operation, keyed by one agent
 * Guid; it yields IAgentNavResult either once through ExecuteAsync or as a stream of results
 * through Watch.
 */
using System;
using System.Net.Http;
using StrawberryShake;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IAgentNavQuery
        : StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// With, WithRequestUri and WithHttpClient each return IAgentNavQuery, so request settings
        /// can be chained before the final call.
        /// </summary>
        IAgentNavQuery With(Action<OperationRequest> configure);

        IAgentNavQuery WithRequestUri(Uri requestUri);

        IAgentNavQuery WithHttpClient(System.Net.Http.HttpClient httpClient);

        System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IAgentNavResult>> ExecuteAsync(System.Guid agentId, System.Threading.CancellationToken cancellationToken = default);

        System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IAgentNavResult>> Watch(System.Guid agentId, StrawberryShake.ExecutionStrategy? strategy = default);
    }
}
