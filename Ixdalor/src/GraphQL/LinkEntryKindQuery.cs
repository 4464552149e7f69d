using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using StrawberryShake;
using StrawberryShake.Serialization;

#nullable enable

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Request builder for the LinkEntryKind query. An instance never changes after construction;
    /// With returns a new instance that shares the executor and formatter.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class LinkEntryKindQuery
        : global::Ixdalor.GraphQL.ILinkEntryKindQuery
        , global::StrawberryShake.IOperationRequestFactory
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ILinkEntryKindResult> _operationExecutor;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
        /// <summary>
        /// Starts empty. Each With call produces a copy with one more callback, so instances handed
        /// out earlier keep their own callback list.
        /// </summary>
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public LinkEntryKindQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ILinkEntryKindResult> operationExecutor
            , global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
// The UUID formatter is resolved once here and passed to every instance derived through With, so
// configured copies never look it up again.
_uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        private LinkEntryKindQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ILinkEntryKindResult> operationExecutor
            , global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure
            , global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }

        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.ILinkEntryKindResult);

        public global::Ixdalor.GraphQL.ILinkEntryKindQuery With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            // ImmutableArray.Add returns a new array, so this instance is left unchanged.
            // Callbacks stay in the order they were added.
            return new global::Ixdalor.GraphQL.LinkEntryKindQuery(_operationExecutor, _configure.Add(configure), _uUIDFormatter);
        }

        public global::Ixdalor.GraphQL.ILinkEntryKindQuery WithRequestUri(
            global::System.Uri requestUri)
        {
            // The HTTP transport reads this ContextData key. Callbacks run in order, so a later
            // WithRequestUri overwrites an earlier one.
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        public global::Ixdalor.GraphQL.ILinkEntryKindQuery WithHttpClient(
            global::System.Net.Http.HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ILinkEntryKindResult>> ExecuteAsync(
            global::System.Guid id,
            global::System.Threading.CancellationToken cancellationToken = default)
        {
            global::StrawberryShake.OperationRequest request = CreateRequest(id);

            // Callbacks run after the variables are built and in the order they were added. When
            // two callbacks set the same ContextData key, the last one wins.
            foreach (global::System.Action<global::StrawberryShake.OperationRequest> configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ILinkEntryKindResult>> Watch(
            global::System.Guid id,
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default)
        {
            // Only ExecuteAsync runs the With callbacks. This request reaches the executor exactly
            // as CreateRequest built it.
            global::StrawberryShake.OperationRequest request = CreateRequest(id);

            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Guid id)
        {
            global::System.Collections.Generic.Dictionary<string, object?> variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            // The key must match the $id variable the document declares. The Guid is serialized
            // through the UUID scalar formatter rather than sent as a raw Guid.
            variables.Add("id", FormatId(id));
            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            // The document hash serves as the request id. The operation name must equal the one
            // declared inside the document body.
            return new global::StrawberryShake.OperationRequest(
                global::Ixdalor.GraphQL.LinkEntryKindQueryDocument.Instance.Hash.Value,
                "LinkEntryKind",
                global::Ixdalor.GraphQL.LinkEntryKindQueryDocument.Instance,
                variables,
                null,
                global::StrawberryShake.RequestStrategy.Default);
        }

        private object? FormatId(global::System.Guid value) => _uUIDFormatter.Format(value);

        /// <summary>
        /// Lets the client rebuild a request from raw variables, for example when replaying it. The
        /// variables are passed through without formatting.
        /// </summary>
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
            => CreateRequest(variables);
    }
}
