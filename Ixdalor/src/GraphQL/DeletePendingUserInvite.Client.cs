/*
 * Sends the DeletePendingUserInvite mutation for one Guid through an injected operation executor.
 * The constructor resolves the UUID formatter once. With and the two helpers built on it each
 * return a new instance that shares the executor and formatter and adds one action to a copied
 * immutable list. ExecuteAsync formats the id under the key pendingUserInviteId, builds a request
 * from the shared DeletePendingUserInviteMutationDocument, runs the stored actions in order, and
 * awaits the executor.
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
    public class DeletePendingUserInviteMutation
        : IDeletePendingUserInviteMutation
        , IOperationRequestFactory
    {
        private readonly IOperationExecutor<IDeletePendingUserInviteResult> _operationExecutor;
        private readonly IInputValueFormatter _uUIDFormatter;
        /// <summary>
        /// An empty immutable list by default. Each With call makes a copy with one more action, so
        /// configured instances never affect each other.
        /// </summary>
        private readonly ImmutableArray<Action<OperationRequest>> _configure =
            [];

        public DeletePendingUserInviteMutation

        (
            IOperationExecutor<IDeletePendingUserInviteResult> operationExecutor

            , ISerializerResolver serializerResolver
        )
        {
            _operationExecutor = operationExecutor ??
                throw new ArgumentNullException(nameof(operationExecutor));


            // Looked up once by the scalar name "UUID" and carried into every copy made by With.
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        /// <summary>
        /// Used only by With. It takes values straight from an existing instance, so it repeats
        /// neither the null check nor the resolver lookup.
        /// </summary>
        private DeletePendingUserInviteMutation
        (
            IOperationExecutor<IDeletePendingUserInviteResult> operationExecutor

            , ImmutableArray<Action<OperationRequest>> configure

            , IInputValueFormatter uUIDFormatter
        )
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }

        Type IOperationRequestFactory.ResultType => typeof(IDeletePendingUserInviteResult);

        /// <summary>
        /// For example, calling WithRequestUri twice stores two actions. Both run, and the second
        /// URI is the one left in the context data.
        /// </summary>
        public IDeletePendingUserInviteMutation With(Action<OperationRequest> configure)
        {
            return new DeletePendingUserInviteMutation(
                _operationExecutor,
                _configure.Add(configure),
                _uUIDFormatter);
        }

        public IDeletePendingUserInviteMutation WithRequestUri(Uri requestUri)
        {
            return With((r) => r.ContextData[HttpContextData.RequestUri] = requestUri);
        }

        public IDeletePendingUserInviteMutation WithHttpClient(HttpClient httpClient)
        {
            return With((r) => r.ContextData[HttpContextData.HttpClient] = httpClient);
        }

        public async Task<IOperationResult<IDeletePendingUserInviteResult>> ExecuteAsync
        (
            Guid pendingUserInviteId

            , CancellationToken cancellationToken = default
        )
        {
            var request = CreateRequest(
                pendingUserInviteId);

            // Actions are applied after the variables are set, so an action can change anything on
            // the request, including its context data.
            foreach (var configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(
                request,
                cancellationToken)
                .ConfigureAwait(false);
        }

        public IObservable<IOperationResult<IDeletePendingUserInviteResult>> Watch
        (
            Guid pendingUserInviteId

            , ExecutionStrategy? strategy = null
        )
        {
            var request = CreateRequest(
                pendingUserInviteId);

            return _operationExecutor.Watch(request, strategy);
        }

        private OperationRequest CreateRequest
        (
            Guid pendingUserInviteId

        )
        {
            var variables = new Dictionary<string, object?>();

            // The key pendingUserInviteId must equal the $pendingUserInviteId variable declared in
            // the mutation text, which passes it on to the server field's id argument.
            variables.Add("pendingUserInviteId", FormatPendingUserInviteId(pendingUserInviteId));

            return CreateRequest(variables);
        }

        /// <summary>
        /// Every request shares the same id, name and document; only the variables differ from call
        /// to call.
        /// </summary>
        private OperationRequest CreateRequest(IReadOnlyDictionary<string, object?> variables)
            => new OperationRequest(
                id: DeletePendingUserInviteMutationDocument.Instance.Hash.Value,
                name: "DeletePendingUserInvite",
                document: DeletePendingUserInviteMutationDocument.Instance,
                variables: variables);

        /// <summary>
        /// Guid is a value type, so there is no null case. An empty Guid is formatted and sent like
        /// any other value.
        /// </summary>
        private object? FormatPendingUserInviteId(global::System.Guid value)
            => _uUIDFormatter.Format(value);

        /// <summary>
        /// Takes variables that are already formatted, so the formatter is bypassed and the stored
        /// With actions are not applied.
        /// </summary>
        OperationRequest IOperationRequestFactory.Create(IReadOnlyDictionary<string, object?> variables)
            => CreateRequest(variables);
    }
}
