/*
 * Holds typed client wrappers for two queries and the document for one of them. EntryHashState
 * takes an agent id and a path, and NetworkSearch takes search text and an optional sri. Each
 * wrapper formats its arguments through formatters resolved once in the public constructor, builds
 * an OperationRequest that names a shared document instance, and hands it to an injected executor.
 * Configuration methods return new wrappers with an extended action list, which ExecuteAsync
 * applies to every request in order before sending it.
 */
using System;
using System.Buffers;
using System.Text;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL {
    /// <summary>
    /// Typed wrapper for EntryHashState. It builds requests against
    /// EntryHashStateQueryDocument.Instance and returns copies when configured.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class EntryHashStateQuery
        : IEntryHashStateQuery, global::StrawberryShake.IOperationRequestFactory
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IEntryHashStateResult> _operationExecutor;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _stringFormatter;
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public EntryHashStateQuery(global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IEntryHashStateResult> operationExecutor, global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // Only the executor is null-checked. The serializerResolver is used directly by the
            // two lines that follow.
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
            // "UUID" formats agentId and "String" formats path, matching the two variables this
            // wrapper sends.
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
        }

        private EntryHashStateQuery(global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IEntryHashStateResult> operationExecutor, global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure, global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter, global::StrawberryShake.Serialization.IInputValueFormatter stringFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
            _stringFormatter = stringFormatter;
        }

        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.IEntryHashStateResult);

        public global::Ixdalor.GraphQL.IEntryHashStateQuery With(global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            // Returns a new wrapper with the extra action appended, sharing the executor and both
            // formatters with this instance.
            return new EntryHashStateQuery(_operationExecutor, _configure.Add(configure), _uUIDFormatter, _stringFormatter);
        }

        public global::Ixdalor.GraphQL.IEntryHashStateQuery WithRequestUri(global::System.Uri requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        public global::Ixdalor.GraphQL.IEntryHashStateQuery WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IEntryHashStateResult>> ExecuteAsync(global::System.Guid agentId, string path, global::System.Threading.CancellationToken cancellationToken = default)
        {
            // Argument checks happen here, so a null path throws before any action runs or the
            // executor is called.
            var request = CreateRequest(agentId, path);
            // Each action added through With runs against this request in insertion order. A later
            // action overwrites a ContextData key set by an earlier one.
            foreach (var requestAction in _configure) {
                requestAction(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IEntryHashStateResult>> Watch(global::System.Guid agentId, string path, global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = null)
        {
            // Builds the same request as ExecuteAsync and passes the optional strategy to the
            // executor's Watch unchanged.
            var request = CreateRequest(agentId, path);
            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(global::System.Guid agentId, string path)
        {
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            // The keys "agentId" and "path" are the variable names sent with the request. Each is
            // added once, so Dictionary.Add never sees a duplicate.
            variables.Add("agentId", FormatAgentId(agentId));
            variables.Add("path", FormatPath(path));
            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            // The hash value, the operation name and the document all come from
            // EntryHashStateQueryDocument.Instance, so requests from this wrapper always refer to
            // that one document.
            return new global::StrawberryShake.OperationRequest(
                global::Ixdalor.GraphQL.EntryHashStateQueryDocument.Instance.Hash.Value,
                "EntryHashState",
                global::Ixdalor.GraphQL.EntryHashStateQueryDocument.Instance,
                variables,
                default(global::System.Collections.Generic.IReadOnlyDictionary<string, global::StrawberryShake.Upload?>),
                global::StrawberryShake.RequestStrategy.Default);
        }

        /// <summary>
        /// No null check is needed because Guid is a value type. Guid.Empty is formatted and sent
        /// like any other id.
        /// </summary>
        private object? FormatAgentId(global::System.Guid value)
        {
            return _uUIDFormatter.Format(value);
        }

        private object? FormatPath(string value)
        {
            // A null path throws ArgumentNullException under the name "value". An empty string
            // passes the check and is formatted.
            if (value is null) {
                throw new global::System.ArgumentNullException(nameof(value));
            }

            return _stringFormatter.Format(value);
        }

        /// <summary>
        /// Builds a request from variables that are already prepared, skipping both the formatters
        /// and the _configure actions.
        /// </summary>
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            return CreateRequest(variables);
        }
    }
}
namespace Ixdalor.GraphQL {
    /// <summary>
    /// Carries the NetworkSearch query text, exposed through one shared static Instance.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class NetworkSearchQueryDocument : global::StrawberryShake.IDocument
    {
        /// <summary>
        /// CreateRequest sends this value as the request id, so it has to change whenever Body
        /// changes.
        /// </summary>
        public global::StrawberryShake.DocumentHash Hash { get; } = new global::StrawberryShake.DocumentHash("md5Hash", "89e3813cfc212b791c749ba35d3d3474");

        private NetworkSearchQueryDocument()
        {
        }

        /// <summary>
        /// Marks the document as a query, whereas every document in the mutations file is marked as
        /// a mutation.
        /// </summary>
        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Query;

        /// <summary>
        /// search is required and sri is optional. For each network entry the query returns the
        /// user, using CommentAuthorFields plus primaryEmail, and hasAccessToContext. The fragment
        /// is defined inside the same text.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => "query NetworkSearch($search: String!, $sri: String) { network(search: $search, sri: $sri) { __typename user { __typename ...CommentAuthorFields primaryEmail } hasAccessToContext } } fragment CommentAuthorFields on PublicUser { id displayName profilePictureUrl }"u8;

        public static global::Ixdalor.GraphQL.NetworkSearchQueryDocument Instance { get; } = new global::Ixdalor.GraphQL.NetworkSearchQueryDocument();

        public override string ToString()
        {
            return global::System.Text.Encoding.UTF8.GetString(Body);
        }
    }
}
namespace Ixdalor.GraphQL {
    /// <summary>
    /// Typed wrapper for NetworkSearch. Both of its inputs are strings, so it holds a single
    /// formatter.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class NetworkSearchQuery
        : INetworkSearchQuery, global::StrawberryShake.IOperationRequestFactory
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.INetworkSearchResult> _operationExecutor;
        /// <summary>
        /// One "String" formatter serves both search and sri.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _stringFormatter;
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public NetworkSearchQuery(global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.INetworkSearchResult> operationExecutor, global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
        }

        private NetworkSearchQuery(global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.INetworkSearchResult> operationExecutor, global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure, global::StrawberryShake.Serialization.IInputValueFormatter stringFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _stringFormatter = stringFormatter;
        }

        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.INetworkSearchResult);

        public global::Ixdalor.GraphQL.INetworkSearchQuery With(global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            // Copies the executor and formatter into a new wrapper whose action list has one more
            // entry. This instance is left as it was.
            return new NetworkSearchQuery(_operationExecutor, _configure.Add(configure), _stringFormatter);
        }

        public global::Ixdalor.GraphQL.INetworkSearchQuery WithRequestUri(global::System.Uri requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        public global::Ixdalor.GraphQL.INetworkSearchQuery WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.INetworkSearchResult>> ExecuteAsync(string search, string? sri, global::System.Threading.CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(search, sri);
            // The actions run after both variables are formatted, in the order they were added
            // through With.
            foreach (var requestAction in _configure) {
                requestAction(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.INetworkSearchResult>> Watch(string search, string? sri, global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = null)
        {
            var request = CreateRequest(search, sri);
            return _operationExecutor.Watch(request, strategy);
        }

        /// <summary>
        /// search is formatted before sri, so a null search throws before sri is examined.
        /// </summary>
        private global::StrawberryShake.OperationRequest CreateRequest(string search, string? sri)
        {
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            variables.Add("search", FormatSearch(search));
            variables.Add("sri", FormatSri(sri));
            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            return new global::StrawberryShake.OperationRequest(
                global::Ixdalor.GraphQL.NetworkSearchQueryDocument.Instance.Hash.Value,
                "NetworkSearch",
                global::Ixdalor.GraphQL.NetworkSearchQueryDocument.Instance,
                variables,
                default(global::System.Collections.Generic.IReadOnlyDictionary<string, global::StrawberryShake.Upload?>),
                global::StrawberryShake.RequestStrategy.Default);
        }

        /// <summary>
        /// A null search throws ArgumentNullException because the variable is non-null in the
        /// query. An empty string is formatted and sent.
        /// </summary>
        private object? FormatSearch(string value)
        {
            if (value is null) {
                throw new global::System.ArgumentNullException(nameof(value));
            }

            return _stringFormatter.Format(value);
        }

        /// <summary>
        /// A null sri becomes a null variable without formatting, whereas a non-null value,
        /// including an empty string, goes through the String formatter.
        /// </summary>
        private object? FormatSri(string? value)
        {
            if (value is null) {
                return value;
            }

            return _stringFormatter.Format(value);
        }

        /// <summary>
        /// Wraps the caller's variables in a request as given. No formatter runs and no configure
        /// actions are applied.
        /// </summary>
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            return CreateRequest(variables);
        }
    }
}
