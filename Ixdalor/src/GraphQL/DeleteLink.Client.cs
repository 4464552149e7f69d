/*
 * Wraps the DeleteLink mutation, which takes a single Guid id, around an injected operation
 * executor. The constructor resolves the UUID formatter once. With returns a new instance whose
 * immutable action list has one more entry, so copies share the executor and formatter but not
 * their lists. ExecuteAsync formats the id into a one-entry variables map, builds the request from
 * the shared DeleteLinkMutationDocument, applies the stored actions in order, and awaits the
 * executor.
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
    public class DeleteLinkMutation
        : IDeleteLinkMutation
        , IOperationRequestFactory
    {
        private readonly IOperationExecutor<IDeleteLinkResult> _operationExecutor;
        private readonly IInputValueFormatter _uUIDFormatter;
        /// <summary>
        /// Empty at first. It grows only through With, which copies the array and adds to the copy.
        /// </summary>
        private readonly ImmutableArray<Action<OperationRequest>> _configure =
            [];

        public DeleteLinkMutation

        (
            IOperationExecutor<IDeleteLinkResult> operationExecutor

            , ISerializerResolver serializerResolver
        )
        {
            _operationExecutor = operationExecutor ??
                throw new ArgumentNullException(nameof(operationExecutor));


            // Looked up by the scalar name "UUID" and kept for all later calls, including in
            // copies made by With.
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        private DeleteLinkMutation
        (
            IOperationExecutor<IDeleteLinkResult> operationExecutor

            , ImmutableArray<Action<OperationRequest>> configure

            , IInputValueFormatter uUIDFormatter
        )
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }

        Type IOperationRequestFactory.ResultType => typeof(IDeleteLinkResult);

        /// <summary>
        /// Returns a new object rather than changing this one, so a base instance can be configured
        /// differently for different callers.
        /// </summary>
        public IDeleteLinkMutation With(Action<OperationRequest> configure)
        {
            return new DeleteLinkMutation(
                _operationExecutor,
                _configure.Add(configure),
                _uUIDFormatter);
        }

        public IDeleteLinkMutation WithRequestUri(Uri requestUri)
        {
            return With((r) => r.ContextData[HttpContextData.RequestUri] = requestUri);
        }

        public IDeleteLinkMutation WithHttpClient(HttpClient httpClient)
        {
            return With((r) => r.ContextData[HttpContextData.HttpClient] = httpClient);
        }

        public async Task<IOperationResult<IDeleteLinkResult>> ExecuteAsync
        (
            Guid id

            , CancellationToken cancellationToken = default
        )
        {
            var request = CreateRequest(
                id);

            // The actions run in the order With added them, and a later action can overwrite
            // context data set by an earlier one.
            foreach (var configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(
                request,
                cancellationToken)
                .ConfigureAwait(false);
        }

        public IObservable<IOperationResult<IDeleteLinkResult>> Watch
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

            // The key "id" matches the $id variable declared in the DeleteLink mutation text. If
            // it were renamed, the server would receive no value for $id.
            variables.Add("id", FormatId(id));

            return CreateRequest(variables);
        }

        /// <summary>
        /// Id, name and document are the same for every call; only the variables map changes
        /// between requests.
        /// </summary>
        private OperationRequest CreateRequest(IReadOnlyDictionary<string, object?> variables)
            => new OperationRequest(
                id: DeleteLinkMutationDocument.Instance.Hash.Value,
                name: "DeleteLink",
                document: DeleteLinkMutationDocument.Instance,
                variables: variables);

        /// <summary>
        /// Needs no null check because Guid is a value type. Guid.Empty is still formatted and sent
        /// as it is.
        /// </summary>
        private object? FormatId(global::System.Guid value)
            => _uUIDFormatter.Format(value);

        /// <summary>
        /// Takes variables that are already formatted, so FormatId is bypassed, and the stored With
        /// actions are not applied on this route.
        /// </summary>
        OperationRequest IOperationRequestFactory.Create(IReadOnlyDictionary<string, object?> variables)
            => CreateRequest(variables);
    }
}
