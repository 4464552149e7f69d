/*
 * Sends the ClearUploadLinkPassword mutation for a single Guid id through a StrawberryShake
 * operation executor. ExecuteAsync and Watch both call CreateRequest. It formats the id with the
 * UUID input formatter, stores it as the "id" variable and pairs it with
 * ClearUploadLinkPasswordMutationDocument.Instance. With, WithRequestUri and WithHttpClient leave
 * the instance they are called on unchanged. Each returns a copy that carries one more request
 * action, and ExecuteAsync runs those actions on each request before handing it to the executor.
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
    /// Implements both the typed operation interface and IOperationRequestFactory. The same object
    /// can therefore build requests from a Guid or from a variables dictionary that is already
    /// built.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class ClearUploadLinkPasswordMutation
        : IClearUploadLinkPasswordMutation
        , global::StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// Every copy made by With shares this executor unchanged.
        /// </summary>
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IClearUploadLinkPasswordResult> _operationExecutor;
        /// <summary>
        /// Resolved once, by the scalar name UUID, in the public constructor and passed on to
        /// copies, so With never asks the resolver again.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
        /// <summary>
        /// Starts as Empty because the public constructor never assigns this field. A default
        /// ImmutableArray would throw when With adds to it or ExecuteAsync enumerates it.
        /// </summary>
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public ClearUploadLinkPasswordMutation(global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IClearUploadLinkPasswordResult> operationExecutor
            , global::StrawberryShake.Serialization.ISerializerResolver serializerResolver
)
        {
            // Only the executor is checked here. serializerResolver is dereferenced below without
            // a check, so a null resolver fails with NullReferenceException rather than
            // ArgumentNullException.
            global::System.ArgumentNullException.ThrowIfNull(operationExecutor);
            _operationExecutor = operationExecutor;
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        /// <summary>
        /// Used only by With to build a copy with a longer action list. It skips the null check
        /// because its arguments come from an instance that already passed it.
        /// </summary>
        private ClearUploadLinkPasswordMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IClearUploadLinkPasswordResult> operationExecutor
            , global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure
            , global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter
)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }

        /// <inheritdoc />
        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.IClearUploadLinkPasswordResult);

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.IClearUploadLinkPasswordMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            // ImmutableArray.Add returns a new array, so the current instance keeps its own list.
            // For example, With(a).With(b) yields a copy whose list is [a, b], run in that order.
            return new ClearUploadLinkPasswordMutation(
                _operationExecutor,
                _configure.Add(configure),
                _uUIDFormatter);
        }

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.IClearUploadLinkPasswordMutation WithRequestUri(global::System.Uri requestUri)
        {
            // Puts the URI into the request's ContextData under the HTTP connection key. If
            // WithRequestUri is chained twice, both actions run and the later value overwrites the
            // earlier one.
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.IClearUploadLinkPasswordMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            // Same pattern under the HttpClient key, so a client can be chosen per copy without
            // touching the executor.
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IClearUploadLinkPasswordResult>> ExecuteAsync(
            global::System.Guid id
            , global::System.Threading.CancellationToken cancellationToken = default)
        {
            // The id is formatted before any action runs, so the actions see the final variables.
            // Because the method is async, an exception thrown here is delivered through the
            // returned Task rather than at the call.
            var request = CreateRequest(id);
            foreach (var interceptor in _configure)
            {
                // Actions run in insertion order and all modify the same request object.
                interceptor(request);
            }

            // ConfigureAwait(false) keeps the continuation off the caller's synchronization
            // context.
            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }
        /// <inheritdoc />
        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IClearUploadLinkPasswordResult>> Watch(
            global::System.Guid id
            , global::StrawberryShake.ExecutionStrategy? strategy = default)
        {
            // The request goes to Watch as built. The actions collected through With are not run
            // on this path.
            var request = CreateRequest(id);
            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Guid id)
        {
            // The key "id" must match the $id variable in the operation document. A Guid is a
            // value type, so there is no null case to guard.
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>
            {
                { "id", FormatId(id) }
            };
            return CreateRequest(variables);
        }
        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            // The document's Hash.Value becomes the request id and the operation name is fixed.
            // files is null because no upload is attached.
            return new global::StrawberryShake.OperationRequest(
                id: global::Ixdalor.GraphQL.ClearUploadLinkPasswordMutationDocument.Instance.Hash.Value,
                name: "ClearUploadLinkPassword",
                document: global::Ixdalor.GraphQL.ClearUploadLinkPasswordMutationDocument.Instance,
                variables: variables,
                files: null,
                strategy: global::StrawberryShake.RequestStrategy.Default);
        }

        /// <summary>
        /// The id field
        /// </summary>
        private object? FormatId(
            global::System.Guid value)
        {
            // The UUID formatter resolved at construction decides the value that is placed in the
            // variables dictionary.
            return _uUIDFormatter.Format(
                runtimeValue: value);
        }

        /// <inheritdoc />
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables) => CreateRequest(variables);
    }
}
