/*
 * Sends the CreateOwnWorkspace mutation, which takes no arguments, through a StrawberryShake
 * operation executor. ExecuteAsync and Watch build the request from
 * CreateOwnWorkspaceMutationDocument.Instance with no variables at all. With, WithRequestUri and
 * WithHttpClient each return a copy carrying one more request action. ExecuteAsync runs the
 * collected actions on each request before sending it.
 */
#nullable enable

using System;
using StrawberryShake.Transport.Http;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using StrawberryShake;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Nothing is formatted, so the constructor needs no serializer resolver and takes only the
    /// executor.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class CreateOwnWorkspaceMutation
        : ICreateOwnWorkspaceMutation
        , global::StrawberryShake.IOperationRequestFactory
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ICreateOwnWorkspaceResult> _operationExecutor;
        /// <summary>
        /// Starts as Empty because the public constructor leaves it unassigned. A default
        /// ImmutableArray would throw when With adds to it or ExecuteAsync enumerates it.
        /// </summary>
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public CreateOwnWorkspaceMutation(global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ICreateOwnWorkspaceResult> operationExecutor)
        {
            global::System.ArgumentNullException.ThrowIfNull(operationExecutor);
            _operationExecutor = operationExecutor;
        }

        /// <summary>
        /// Used only by With to carry a longer action list into a new instance.
        /// </summary>
        private CreateOwnWorkspaceMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ICreateOwnWorkspaceResult> operationExecutor
            , global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
        }

        /// <inheritdoc />
        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.ICreateOwnWorkspaceResult);

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.ICreateOwnWorkspaceMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            // The receiver is unchanged. Chaining With(a).With(b) yields a copy that runs a and
            // then b.
            return new CreateOwnWorkspaceMutation(
                _operationExecutor,
                _configure.Add(configure));
        }

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.ICreateOwnWorkspaceMutation WithRequestUri(global::System.Uri requestUri)
        {
            // If the URI is set twice along a chain, the later action runs last and its value
            // remains.
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.ICreateOwnWorkspaceMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            // Stores the client in ContextData under the HttpConnection HttpClient key.
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ICreateOwnWorkspaceResult>> ExecuteAsync(
            global::System.Threading.CancellationToken cancellationToken = default)
        {
            // Actions run after the request is built and before the executor sees it, in insertion
            // order.
            var request = CreateRequest();
            foreach (var interceptor in _configure)
            {
                interceptor(request);
            }

            // ConfigureAwait(false) keeps the continuation off the caller's synchronization
            // context.
            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }
        /// <inheritdoc />
        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ICreateOwnWorkspaceResult>> Watch(
            global::StrawberryShake.ExecutionStrategy? strategy = default)
        {
            // The actions added through With are not applied on this path.
            var request = CreateRequest();
            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest()
        {
            // Delegates to the dictionary overload with null because the operation declares no
            // variables.
            return CreateRequest(null);
        }
        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?>? variables)
        {
            // Passes null for variables whatever the argument holds. A dictionary given here, or
            // through the factory Create, is ignored.
            return new global::StrawberryShake.OperationRequest(
                id: global::Ixdalor.GraphQL.CreateOwnWorkspaceMutationDocument.Instance.Hash.Value,
                name: "CreateOwnWorkspace",
                document: global::Ixdalor.GraphQL.CreateOwnWorkspaceMutationDocument.Instance,
                variables: null,
                files: null,
                strategy: global::StrawberryShake.RequestStrategy.Default);
        }

        /// <inheritdoc />
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?>? variables) => CreateRequest();
    }
}
