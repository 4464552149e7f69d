using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateLinkMutation
        : global::StrawberryShake.IOperationRequestFactory
    {
        IUpdateLinkMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IUpdateLinkMutation WithRequestUri(
            global::System.Uri requestUri);

        IUpdateLinkMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient);

        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IUpdateLinkResult>> ExecuteAsync(
            global::System.Guid id,
            global::Ixdalor.GraphQL.LinkUpdateAttrs attrs,
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IUpdateLinkResult>> Watch(
            global::System.Guid id,
            global::Ixdalor.GraphQL.LinkUpdateAttrs attrs,
            global::StrawberryShake.ExecutionStrategy? strategy = default);
    }
}
