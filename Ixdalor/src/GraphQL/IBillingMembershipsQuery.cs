/*
 * Declares the client entry for the parameterless memberships query: ExecuteAsync returns one
 * IBillingMembershipsResult, Watch returns an observable of them, and the With methods return the
 * same interface so request settings can be chained first.
 */
using System;
using System.Net.Http;
using StrawberryShake;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingMembershipsQuery
        : StrawberryShake.IOperationRequestFactory
    {
        IBillingMembershipsQuery With(Action<OperationRequest> configure);

        IBillingMembershipsQuery WithRequestUri(Uri requestUri);

        IBillingMembershipsQuery WithHttpClient(System.Net.Http.HttpClient httpClient);

        System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IBillingMembershipsResult>> ExecuteAsync(System.Threading.CancellationToken cancellationToken = default);

        System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IBillingMembershipsResult>> Watch(StrawberryShake.ExecutionStrategy? strategy = default);
    }
}
