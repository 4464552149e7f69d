using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using global::StrawberryShake;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class LinkActivityDotQuery
        : ILinkActivityDotQuery
        , global::StrawberryShake.IOperationRequestFactory
    {
        private readonly IOperationExecutor<ILinkActivityDotResult> _operationExecutor;
        private readonly ImmutableArray<Action<OperationRequest>> _configure = ImmutableArray<Action<OperationRequest>>.Empty;

        public LinkActivityDotQuery(
            IOperationExecutor<ILinkActivityDotResult> operationExecutor)
        {
            _operationExecutor = operationExecutor ?? throw new ArgumentNullException(nameof(operationExecutor));
        }

        private LinkActivityDotQuery(
            IOperationExecutor<ILinkActivityDotResult> operationExecutor,
            ImmutableArray<Action<OperationRequest>> configure)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
        }

        System.Type global::StrawberryShake.IOperationRequestFactory.ResultType { get; } = typeof(ILinkActivityDotResult);

        /// <inheritdoc />
        public ILinkActivityDotQuery With(
            Action<global::StrawberryShake.OperationRequest> configure)
        {
            return new LinkActivityDotQuery(
                _operationExecutor,
                _configure.Add(configure));
        }

        /// <inheritdoc />
        public ILinkActivityDotQuery WithRequestUri(
            Uri requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        /// <inheritdoc />
        public ILinkActivityDotQuery WithHttpClient(
            HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        /// <inheritdoc />
        public async Task<IOperationResult<ILinkActivityDotResult>> ExecuteAsync(
            CancellationToken cancellationToken = default)
        {
            var request = CreateRequest();

            foreach (var configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public IObservable<IOperationResult<ILinkActivityDotResult>> Watch(
            global::StrawberryShake.ExecutionStrategy? strategy = null)
        {
            var request = CreateRequest();

            return _operationExecutor.Watch(request, strategy);
        }

        private OperationRequest CreateRequest()
        {
            return CreateRequest(null);
        }

        private OperationRequest CreateRequest(
            IReadOnlyDictionary<string, object>? variables)
        {
            return new OperationRequest(
                LinkActivityDotQueryDocument.Instance.Hash.Value,
                "LinkActivityDot",
                LinkActivityDotQueryDocument.Instance,
                null,
                null,
                RequestStrategy.Default);
        }

        OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
            IReadOnlyDictionary<string, object> variables)
        {
            return CreateRequest();
        }
    }
}
