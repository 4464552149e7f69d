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
    public interface IUpdateCommentMutation
        : global::StrawberryShake.IOperationRequestFactory
    {
        IUpdateCommentMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IUpdateCommentMutation WithRequestUri(
            global::System.Uri requestUri);

        IUpdateCommentMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient);

        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IUpdateCommentResult>> ExecuteAsync(
            global::System.Guid id,
            global::Ixdalor.GraphQL.MessageUpdateAttrs attrs,
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IUpdateCommentResult>> Watch(
            global::System.Guid id,
            global::Ixdalor.GraphQL.MessageUpdateAttrs attrs,
            global::StrawberryShake.ExecutionStrategy? strategy = default);
    }
}
