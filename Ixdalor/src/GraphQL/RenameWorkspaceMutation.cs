/*
 * Sends the RenameWorkspace mutation through a StrawberryShake operation executor, taking a
 * workspace Guid and a display name. ExecuteAsync and Watch both call CreateRequest. It formats
 * the Guid with the UUID formatter and the name with the String formatter into the "workspaceId"
 * and "displayName" variables, then attaches RenameWorkspaceMutationDocument.Instance. With and
 * its URI and HttpClient shortcuts return copies with one more request action. ExecuteAsync runs
 * those actions on each request before the executor sends it.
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
    /// Also acts as an IOperationRequestFactory. That path uses a given variables dictionary as is,
    /// skipping both formatters, the null check and the configured actions.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class RenameWorkspaceMutation
        : IRenameWorkspaceMutation
        , global::StrawberryShake.IOperationRequestFactory
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IRenameWorkspaceResult> _operationExecutor;
        /// <summary>
        /// Resolved by the scalar name UUID in the public constructor and reused by copies.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
        /// <summary>
        /// Resolved by the scalar name String. It is a separate field because each variable is
        /// formatted by its own GraphQL type.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _stringFormatter;
        /// <summary>
        /// Initialized to Empty because the public constructor never sets it, and a default
        /// ImmutableArray throws on Add or enumeration.
        /// </summary>
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public RenameWorkspaceMutation(global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IRenameWorkspaceResult> operationExecutor
            , global::StrawberryShake.Serialization.ISerializerResolver serializerResolver
)
        {
            // serializerResolver is dereferenced below without a check, so a null resolver raises
            // NullReferenceException.
            global::System.ArgumentNullException.ThrowIfNull(operationExecutor);
            _operationExecutor = operationExecutor;
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
        }

        /// <summary>
        /// The two formatter parameters share a type and come in the order string then UUID. A
        /// swapped argument in With would still compile but would format each variable with the
        /// wrong formatter.
        /// </summary>
        private RenameWorkspaceMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IRenameWorkspaceResult> operationExecutor
            , global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure
            , global::StrawberryShake.Serialization.IInputValueFormatter stringFormatter
            , global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter
)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _stringFormatter = stringFormatter;
            _uUIDFormatter = uUIDFormatter;
        }

        /// <inheritdoc />
        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.IRenameWorkspaceResult);

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.IRenameWorkspaceMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            // Passes the formatters in the same string-then-UUID order the private constructor
            // expects. The receiver's action list is untouched because Add returns a new array.
            return new RenameWorkspaceMutation(
                _operationExecutor,
                _configure.Add(configure),
                _stringFormatter,
                _uUIDFormatter);
        }

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.IRenameWorkspaceMutation WithRequestUri(global::System.Uri requestUri)
        {
            // Stores the URI in ContextData. Chaining it twice leaves the value from the later
            // call.
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.IRenameWorkspaceMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            // Stores the HttpClient in ContextData for requests made from this copy.
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IRenameWorkspaceResult>> ExecuteAsync(
            global::System.Guid workspaceId
            , string displayName
            , global::System.Threading.CancellationToken cancellationToken = default)
        {
            // Both values are formatted before any action runs. A null displayName throws
            // ArgumentNullException, which this async method delivers through the returned Task.
            var request = CreateRequest(workspaceId, displayName);
            foreach (var interceptor in _configure)
            {
                // Actions run in the order With added them, each modifying the same request.
                interceptor(request);
            }

            // ConfigureAwait(false) keeps the continuation off the caller's context.
            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }
        /// <inheritdoc />
        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IRenameWorkspaceResult>> Watch(
            global::System.Guid workspaceId
            , string displayName
            , global::StrawberryShake.ExecutionStrategy? strategy = default)
        {
            // The actions from With are not applied here. A null displayName throws synchronously
            // because this method is not async.
            var request = CreateRequest(workspaceId, displayName);
            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Guid workspaceId
            , string displayName)
        {
            // The keys must match $workspaceId and $displayName in the document text. workspaceId
            // is formatted before displayName, so with a null name the Guid formatting has already
            // happened when the exception is thrown.
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>
            {
                { "workspaceId", FormatWorkspaceId(workspaceId) },
                { "displayName", FormatDisplayName(displayName) }
            };
            return CreateRequest(variables);
        }
        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            // The document hash value becomes the request id under the fixed name RenameWorkspace.
            // No files are attached.
            return new global::StrawberryShake.OperationRequest(
                id: global::Ixdalor.GraphQL.RenameWorkspaceMutationDocument.Instance.Hash.Value,
                name: "RenameWorkspace",
                document: global::Ixdalor.GraphQL.RenameWorkspaceMutationDocument.Instance,
                variables: variables,
                files: null,
                strategy: global::StrawberryShake.RequestStrategy.Default);
        }

        /// <summary>
        /// The workspaceId field
        /// </summary>
        private object? FormatWorkspaceId(
            global::System.Guid value)
        {
            // A Guid cannot be null, so this goes straight to the UUID formatter.
            return _uUIDFormatter.Format(
                runtimeValue: value);
        }
        /// <summary>
        /// The displayName field
        /// </summary>
        private object? FormatDisplayName(
            string value)
        {
            // Rejects null because the document declares displayName as String!.
            global::System.ArgumentNullException.ThrowIfNull(value);

            // The String formatter supplies the value stored under "displayName".
            return _stringFormatter.Format(
                runtimeValue: value);
        }

        /// <inheritdoc />
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables) => CreateRequest(variables);
    }
}
