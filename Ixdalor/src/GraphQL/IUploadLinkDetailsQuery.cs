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
    public interface IUploadLinkDetailsQuery
        : global::StrawberryShake.IOperationRequestFactory
    {
        IUploadLinkDetailsQuery With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IUploadLinkDetailsQuery WithRequestUri(
            global::System.Uri requestUri);

        IUploadLinkDetailsQuery WithHttpClient(global::System.Net.Http.HttpClient httpClient);

        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IUploadLinkDetailsResult>> ExecuteAsync(
            global::System.Guid id,
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IUploadLinkDetailsResult>> Watch(
            global::System.Guid id,
            global::StrawberryShake.ExecutionStrategy? strategy = default);
    }
}
