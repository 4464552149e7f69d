/*
 * Sends the DeleteUserInvite GraphQL mutation for one invite id through a StrawberryShake
 * operation executor. The Guid goes through a "UUID" formatter into a variables dictionary. That
 * dictionary is wrapped, together with DeleteUserInviteMutationDocument.Instance, in an
 * OperationRequest. With and its two helpers never change the current object; each returns a copy
 * whose action list has one more entry. ExecuteAsync runs that list on every new request before
 * handing it to the executor.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Immutable;
using System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using System.Runtime.CompilerServices;

namespace Ixdalor.GraphQL
{
    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class DeleteUserInviteMutation
        : IDeleteUserInviteMutation
        , IOperationRequestFactory
    {
        private readonly IOperationExecutor<IDeleteUserInviteResult> _operationExecutor;
        private readonly IInputValueFormatter _uUIDFormatter;
        /// <summary>
        /// Actions that ExecuteAsync applies to each request, in the order With added them. It is
        /// empty for an instance built by the public constructor.
        /// </summary>
        private readonly ImmutableArray<Action<OperationRequest>> _configure = ImmutableArray<Action<OperationRequest>>.Empty;

        /// <inheritdoc />
        public DeleteUserInviteMutation(
            IOperationExecutor<IDeleteUserInviteResult> operationExecutor,
            ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ??
                throw new global::System.ArgumentNullException(nameof(operationExecutor));
            // The formatter is resolved once, here, and then shared by every copy that With
            // creates.
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        /// <summary>
        /// With uses this constructor so the executor and formatter carry over unchanged while only
        /// the action list grows.
        /// </summary>
        private DeleteUserInviteMutation(
            IOperationExecutor<IDeleteUserInviteResult> operationExecutor,
            ImmutableArray<Action<OperationRequest>> configure,
            IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }

        Type IOperationRequestFactory.ResultType => typeof(IDeleteUserInviteResult);

        /// <inheritdoc />
        public IDeleteUserInviteMutation With(Action<OperationRequest> configure)
        {
            // ImmutableArray.Add returns a new array, so the receiver keeps its old list and both
            // objects stay usable. Chaining With(a).With(b) runs a and then b.
            return new DeleteUserInviteMutation(
                _operationExecutor,
                _configure.Add(configure),
                _uUIDFormatter);
        }

        /// <inheritdoc />
        public IDeleteUserInviteMutation WithRequestUri(Uri requestUri)
        {
            return With(r =>
            {
                // The action writes the captured URI into the request's context data each time it
                // runs. A later WithRequestUri in the same chain overwrites the value, so the last
                // call wins.
                r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri;
            });
        }

        /// <inheritdoc />
        public IDeleteUserInviteMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            return With(r =>
            {
                r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient;
            });
        }

        /// <inheritdoc />
        public async Task<IOperationResult<IDeleteUserInviteResult>> ExecuteAsync(System.Guid userInviteId, CancellationToken cancellationToken = default)
        {
            OperationRequest request = CreateRequest(userInviteId);

            foreach (Action<OperationRequest> configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public IObservable<IOperationResult<IDeleteUserInviteResult>> Watch(System.Guid userInviteId, ExecutionStrategy? strategy = null)
        {
            // Unlike ExecuteAsync, this path does not run the With actions before passing the
            // request to Watch.
            var request = CreateRequest(userInviteId);
            return _operationExecutor.Watch(request, strategy);
        }

        private OperationRequest CreateRequest(System.Guid userInviteId)
        {
            var variables = new Dictionary<string, object?>();
            // The key must match the $userInviteId variable name in the operation text.
            variables.Add("userInviteId", FormatUserInviteId(userInviteId));
            return CreateRequest(variables);
        }

        private OperationRequest CreateRequest(IReadOnlyDictionary<string, object?> variables)
        {
            return new OperationRequest(
                DeleteUserInviteMutationDocument.Instance.Hash.Value,
                "DeleteUserInvite",
                DeleteUserInviteMutationDocument.Instance,
                variables,
                null,
                StrawberryShake.RequestStrategy.Default);
        }

        private object? FormatUserInviteId(System.Guid value)
        {
            return _uUIDFormatter.Format(value);
        }

        /// <summary>
        /// Builds a request from variables that are already formatted. Neither the formatter nor
        /// any With action is applied on this path.
        /// </summary>
        OperationRequest IOperationRequestFactory.Create(IReadOnlyDictionary<string, object?> variables) => CreateRequest(variables);
    }
}
