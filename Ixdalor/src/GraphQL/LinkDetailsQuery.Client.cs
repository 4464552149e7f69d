using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using global::StrawberryShake;
using global::StrawberryShake.Serialization;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class LinkDetailsQuery
        : ILinkDetailsQuery
        , global::StrawberryShake.IOperationRequestFactory
    {
        private readonly IOperationExecutor<ILinkDetailsResult> _operationExecutor;
        private readonly IInputValueFormatter _uUIDFormatter;
        private readonly ImmutableArray<Action<OperationRequest>> _configure = ImmutableArray<Action<OperationRequest>>.Empty;

        public LinkDetailsQuery(
            IOperationExecutor<ILinkDetailsResult> operationExecutor,
            ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ?? throw new ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        private LinkDetailsQuery(
            IOperationExecutor<ILinkDetailsResult> operationExecutor,
            ImmutableArray<Action<OperationRequest>> configure,
            IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }

        System.Type global::StrawberryShake.IOperationRequestFactory.ResultType { get; } = typeof(ILinkDetailsResult);

        /// <inheritdoc />
        public ILinkDetailsQuery With(
            Action<global::StrawberryShake.OperationRequest> configure)
        {
            return new LinkDetailsQuery(
                _operationExecutor,
                _configure.Add(configure),
                _uUIDFormatter);
        }

        /// <inheritdoc />
        public ILinkDetailsQuery WithRequestUri(
            Uri requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        /// <inheritdoc />
        public ILinkDetailsQuery WithHttpClient(
            HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        /// <inheritdoc />
        public async Task<IOperationResult<ILinkDetailsResult>> ExecuteAsync(
            System.Guid id,
            CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(id);

            foreach (var configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public IObservable<IOperationResult<ILinkDetailsResult>> Watch(
            System.Guid id,
            global::StrawberryShake.ExecutionStrategy? strategy = null)
        {
            var request = CreateRequest(id);

            return _operationExecutor.Watch(request, strategy);
        }

        private OperationRequest CreateRequest(
            System.Guid id)
        {
            var variables = new Dictionary<string, object>();
            variables.Add("id", FormatId(id));


            return CreateRequest(variables);
        }

        private OperationRequest CreateRequest(
            IReadOnlyDictionary<string, object> variables)
        {
            return new OperationRequest(
                LinkDetailsQueryDocument.Instance.Hash.Value,
                "LinkDetails",
                LinkDetailsQueryDocument.Instance,
                variables,
                null,
                RequestStrategy.Default);
        }
        private object FormatId(System.Guid value) => _uUIDFormatter.Format(value);

        OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
            IReadOnlyDictionary<string, object> variables)
        {
            return CreateRequest(variables);
        }
    }
}
