/*
 * Sends the DeleteStorageProvider mutation for one Guid id through an injected operation executor.
 * The constructor resolves the UUID formatter once. With returns a new instance that shares the
 * executor and formatter and holds a copied action list with the new action added. ExecuteAsync
 * builds a one-variable request from the shared DeleteStorageProviderMutationDocument, applies
 * each stored action in the order added, then awaits the executor and returns its result.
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
    public class DeleteStorageProviderMutation
        : IDeleteStorageProviderMutation
        , IOperationRequestFactory
    {
        private readonly IOperationExecutor<IDeleteStorageProviderResult> _operationExecutor;
        private readonly IInputValueFormatter _uUIDFormatter;
        /// <summary>
        /// Starts empty and is never changed in place. With builds a longer copy for the new
        /// instance.
        /// </summary>
        private readonly ImmutableArray<Action<OperationRequest>> _configure =
            [];

        public DeleteStorageProviderMutation

        (
            IOperationExecutor<IDeleteStorageProviderResult> operationExecutor

            , ISerializerResolver serializerResolver
        )
        {
            // Rejects a missing executor at construction so the failure shows up early.
            _operationExecutor = operationExecutor ??
                throw new ArgumentNullException(nameof(operationExecutor));


            // The formatter for the "UUID" scalar is resolved once here and passed along to every
            // copy.
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        private DeleteStorageProviderMutation
        (
            IOperationExecutor<IDeleteStorageProviderResult> operationExecutor

            , ImmutableArray<Action<OperationRequest>> configure

            , IInputValueFormatter uUIDFormatter
        )
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }

        Type IOperationRequestFactory.ResultType => typeof(IDeleteStorageProviderResult);

        /// <summary>
        /// Because the array is immutable, adding an action to a copy leaves this instance's list
        /// as it was.
        /// </summary>
        public IDeleteStorageProviderMutation With(Action<OperationRequest> configure)
        {
            return new DeleteStorageProviderMutation(
                _operationExecutor,
                _configure.Add(configure),
                _uUIDFormatter);
        }

        public IDeleteStorageProviderMutation WithRequestUri(Uri requestUri)
        {
            return With((r) => r.ContextData[HttpContextData.RequestUri] = requestUri);
        }

        public IDeleteStorageProviderMutation WithHttpClient(HttpClient httpClient)
        {
            return With((r) => r.ContextData[HttpContextData.HttpClient] = httpClient);
        }

        public async Task<IOperationResult<IDeleteStorageProviderResult>> ExecuteAsync
        (
            Guid id

            , CancellationToken cancellationToken = default
        )
        {
            var request = CreateRequest(
                id);

            // An action added later can overwrite context data set by an earlier one, such as a
            // request URI.
            foreach (var configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(
                request,
                cancellationToken)
                .ConfigureAwait(false);
        }

        public IObservable<IOperationResult<IDeleteStorageProviderResult>> Watch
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

            // The key "id" matches $id in the DeleteStorageProvider text, which the text passes as
            // the delete field's id argument.
            variables.Add("id", FormatId(id));

            return CreateRequest(variables);
        }

        /// <summary>
        /// The document's hash value is sent as the request id alongside the name and the document
        /// itself.
        /// </summary>
        private OperationRequest CreateRequest(IReadOnlyDictionary<string, object?> variables)
            => new OperationRequest(
                id: DeleteStorageProviderMutationDocument.Instance.Hash.Value,
                name: "DeleteStorageProvider",
                document: DeleteStorageProviderMutationDocument.Instance,
                variables: variables);

        /// <summary>
        /// No null check is needed because Guid is a value type; Guid.Empty is formatted and sent
        /// unchanged.
        /// </summary>
        private object? FormatId(global::System.Guid value)
            => _uUIDFormatter.Format(value);

        /// <summary>
        /// Accepts variables that are already formatted, skipping FormatId and the stored With
        /// actions.
        /// </summary>
        OperationRequest IOperationRequestFactory.Create(IReadOnlyDictionary<string, object?> variables)
            => CreateRequest(variables);
    }
}
