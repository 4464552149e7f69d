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
    public interface IUpdateUploadLinkMutation
        : global::StrawberryShake.IOperationRequestFactory
    {
        IUpdateUploadLinkMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IUpdateUploadLinkMutation WithRequestUri(
            global::System.Uri requestUri);

        IUpdateUploadLinkMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient);

        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IUpdateUploadLinkResult>> ExecuteAsync(
            global::System.Guid id,
            global::Ixdalor.GraphQL.UploadLinkUpdateAttrs attrs,
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IUpdateUploadLinkResult>> Watch(
            global::System.Guid id,
            global::Ixdalor.GraphQL.UploadLinkUpdateAttrs attrs,
            global::StrawberryShake.ExecutionStrategy? strategy = default);
    }
}
