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
    public interface IUploadLinksQuery
        : global::StrawberryShake.IOperationRequestFactory
    {
        IUploadLinksQuery With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IUploadLinksQuery WithRequestUri(
            global::System.Uri requestUri);

        IUploadLinksQuery WithHttpClient(global::System.Net.Http.HttpClient httpClient);

        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IUploadLinksResult>> ExecuteAsync(
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IUploadLinksResult>> Watch(
            global::StrawberryShake.ExecutionStrategy? strategy = default);
    }
}
