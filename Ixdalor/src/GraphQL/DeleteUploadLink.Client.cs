/*
 * Sends the DeleteUploadLink mutation for one Guid id through an injected operation executor. The
 * constructor resolves the UUID formatter once. With, WithRequestUri and WithHttpClient each
 * return a new instance with one more action on a copied immutable list and leave the original
 * unchanged. ExecuteAsync formats the id into the variables, builds the request from the shared
 * DeleteUploadLinkMutationDocument, runs every stored action in order, and awaits the executor.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.Immutable;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport.Http;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class DeleteUploadLinkMutation
        : IDeleteUploadLinkMutation
        , IOperationRequestFactory
    {
        private readonly IOperationExecutor<IDeleteUploadLinkResult> _operationExecutor;
        private readonly IInputValueFormatter _uUIDFormatter;
        /// <summary>
        /// Default is an empty array, so an unconfigured instance sends requests with no extra
        /// context data.
        /// </summary>
        private readonly ImmutableArray<Action<OperationRequest>> _configure =
            [];

        public DeleteUploadLinkMutation

        (
            IOperationExecutor<IDeleteUploadLinkResult> operationExecutor

            , ISerializerResolver serializerResolver
        )
        {
            _operationExecutor = operationExecutor ??
                throw new ArgumentNullException(nameof(operationExecutor));


            // Resolved once from the "UUID" scalar name and reused by every request and every
            // copy.
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        private DeleteUploadLinkMutation
        (
            IOperationExecutor<IDeleteUploadLinkResult> operationExecutor

            , ImmutableArray<Action<OperationRequest>> configure

            , IInputValueFormatter uUIDFormatter
        )
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }

        Type IOperationRequestFactory.ResultType => typeof(IDeleteUploadLinkResult);

        /// <summary>
        /// Chained calls build up actions. For example, With(a).With(b) holds [a, b], and the
        /// actions run in that order.
        /// </summary>
        public IDeleteUploadLinkMutation With(Action<OperationRequest> configure)
        {
            return new DeleteUploadLinkMutation(
                _operationExecutor,
                _configure.Add(configure),
                _uUIDFormatter);
        }

        public IDeleteUploadLinkMutation WithRequestUri(Uri requestUri)
        {
            return With((r) => r.ContextData[HttpContextData.RequestUri] = requestUri);
        }

        public IDeleteUploadLinkMutation WithHttpClient(HttpClient httpClient)
        {
            return With((r) => r.ContextData[HttpContextData.HttpClient] = httpClient);
        }

        public async Task<IOperationResult<IDeleteUploadLinkResult>> ExecuteAsync
        (
            Guid id

            , CancellationToken cancellationToken = default
        )
        {
            var request = CreateRequest(
                id);

            // The actions run only after the variables are set, so an action sees the full request
            // and can change its context data.
            foreach (var configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(
                request,
                cancellationToken)
                .ConfigureAwait(false);
        }

        public IObservable<IOperationResult<IDeleteUploadLinkResult>> Watch
        (
            Guid id

            , ExecutionStrategy? strategy = null
        )
        {
            var request = CreateRequest(
                id);

            return _operationExecutor.Watch(request, strategy);
        }

        private OperationRequest CreateRequest
        (
            Guid id

        )
        {
            var variables = new Dictionary<string, object?>();

            // The key "id" lines up with the $id variable declared in the DeleteUploadLink text.
            variables.Add("id", FormatId(id));

            return CreateRequest(variables);
        }

        /// <summary>
        /// Id, name and document come from the single shared document, so they are the same on
        /// every request.
        /// </summary>
        private OperationRequest CreateRequest(IReadOnlyDictionary<string, object?> variables)
            => new OperationRequest(
                id: DeleteUploadLinkMutationDocument.Instance.Hash.Value,
                name: "DeleteUploadLink",
                document: DeleteUploadLinkMutationDocument.Instance,
                variables: variables);

        /// <summary>
        /// Guid is a value type, so there is no null path here.
        /// </summary>
        private object? FormatId(global::System.Guid value)
            => _uUIDFormatter.Format(value);

        /// <summary>
        /// Takes a ready-made variables map, bypassing FormatId and the stored With actions.
        /// </summary>
        OperationRequest IOperationRequestFactory.Create(IReadOnlyDictionary<string, object?> variables)
            => CreateRequest(variables);
    }
}
