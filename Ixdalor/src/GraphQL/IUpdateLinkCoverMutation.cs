using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateLinkCoverMutation
        : global::StrawberryShake.IOperationRequestFactory
    {
        IUpdateLinkCoverMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IUpdateLinkCoverMutation WithRequestUri(
            global::System.Uri requestUri);

        IUpdateLinkCoverMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient);

        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IUpdateLinkCoverResult>> ExecuteAsync(
            global::System.Guid id,
            global::System.Collections.Generic.IReadOnlyList<global::System.String> cover,
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IUpdateLinkCoverResult>> Watch(
            global::System.Guid id,
            global::System.Collections.Generic.IReadOnlyList<global::System.String> cover,
            global::StrawberryShake.ExecutionStrategy? strategy = default);
    }
}
