/*
 * Builds and sends the FolderPermissions GraphQL query, which reads an entry's id and its
 * canDownload, canEdit and canManageInvites flags for an agent id and folder path.
 * FolderPermissionsQueryDocument keeps the fixed query text and hash as a singleton.
 * FolderPermissionsQuery formats the Guid and path into a variables dictionary and wraps it with
 * that singleton in an OperationRequest. With and its helpers return new copies that carry extra
 * request actions. ExecuteAsync applies those actions to each request before calling the executor;
 * Watch sends the request without them.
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
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class FolderPermissionsQueryDocument
        : global::StrawberryShake.IDocument
    {
        /// <summary>
        /// This value is a fixed literal and is not recomputed when Body changes.
        /// </summary>
        public global::StrawberryShake.DocumentHash Hash { get; } =
            new global::StrawberryShake.DocumentHash(
                "md5Hash",
                "0583528a0a39f6ddbadded5098ee255d");

        /// <summary>
        /// No other instance can be created, so every request uses Instance.
        /// </summary>
        private FolderPermissionsQueryDocument()
        {
        }

        public global::StrawberryShake.OperationKind Kind { get; } = global::StrawberryShake.OperationKind.Query;

        /// <summary>
        /// The variable $folderPath feeds the entry field's path argument. Both variables are
        /// required, marked with "!".
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => "query FolderPermissions($agentId: UUID!, $folderPath: String!) { entry(agentId: $agentId, path: $folderPath) { __typename id permissions { __typename canDownload canEdit canManageInvites } } }"u8;
        public override string ToString()
        {
            // Each call decodes Body into a fresh string.
            return global::System.Text.Encoding.UTF8.GetString(Body);
        }

        public static FolderPermissionsQueryDocument Instance { get; } = new FolderPermissionsQueryDocument();
    }
}
namespace Ixdalor.GraphQL
{
    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class FolderPermissionsQuery
        : IFolderPermissionsQuery
        , IOperationRequestFactory
    {
        private readonly IOperationExecutor<IFolderPermissionsResult> _operationExecutor;
        private readonly IInputValueFormatter _uUIDFormatter;
        private readonly IInputValueFormatter _stringFormatter;
        /// <summary>
        /// The list is empty unless this object came from With. It is only ever replaced, never
        /// changed in place.
        /// </summary>
        private readonly ImmutableArray<Action<OperationRequest>> _configure = ImmutableArray<Action<OperationRequest>>.Empty;

        /// <inheritdoc />
        public FolderPermissionsQuery(
            IOperationExecutor<IFolderPermissionsResult> operationExecutor,
            ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ??
                throw new ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            // Both formatters are looked up once, here, and shared by all copies made by With.
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
        }

        /// <summary>
        /// The argument order matches the one in With. Keep the two aligned, because both
        /// formatters have the same type.
        /// </summary>
        private FolderPermissionsQuery(
            IOperationExecutor<IFolderPermissionsResult> operationExecutor,
            ImmutableArray<Action<OperationRequest>> configure,
            IInputValueFormatter uUIDFormatter,
            IInputValueFormatter stringFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
            _stringFormatter = stringFormatter;
        }

        Type IOperationRequestFactory.ResultType => typeof(IFolderPermissionsResult);

        /// <inheritdoc />
        public IFolderPermissionsQuery With(Action<OperationRequest> configure)
        {
            // Returns a new object; the receiver keeps its previous action list.
            return new FolderPermissionsQuery(
                _operationExecutor,
                _configure.Add(configure),
                _uUIDFormatter,
                _stringFormatter);
        }

        /// <inheritdoc />
        public IFolderPermissionsQuery WithRequestUri(Uri requestUri)
        {
            return With(r =>
            {
                // The URI lands in the request's context data when the action runs. A second
                // WithRequestUri on the same chain overwrites it.
                r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri;
            });
        }

        /// <inheritdoc />
        public IFolderPermissionsQuery WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            return With(r =>
            {
                r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient;
            });
        }

        /// <inheritdoc />
        public async Task<IOperationResult<IFolderPermissionsResult>> ExecuteAsync(System.Guid agentId, global::System.String folderPath, CancellationToken cancellationToken = default)
        {
            // A null folderPath throws ArgumentNullException here, before any action runs or the
            // executor is reached.
            OperationRequest request = CreateRequest(agentId, folderPath);

            // The actions run on the newly built request, in the order With added them.
            foreach (Action<OperationRequest> configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public IObservable<IOperationResult<IFolderPermissionsResult>> Watch(System.Guid agentId, global::System.String folderPath, ExecutionStrategy? strategy = null)
        {
            // The With actions are not applied on this path.
            var request = CreateRequest(agentId, folderPath);
            return _operationExecutor.Watch(request, strategy);
        }

        private OperationRequest CreateRequest(System.Guid agentId, global::System.String folderPath)
        {
            var variables = new Dictionary<string, object?>();
            variables.Add("agentId", FormatAgentId(agentId));
            // The key is "folderPath", matching the query variable, even though the GraphQL
            // argument it feeds is named path.
            variables.Add("folderPath", FormatFolderPath(folderPath));
            return CreateRequest(variables);
        }

        private OperationRequest CreateRequest(IReadOnlyDictionary<string, object?> variables)
        {
            // The hash value, operation name, document and variables all come from the same
            // singleton and query.
            return new OperationRequest(
                FolderPermissionsQueryDocument.Instance.Hash.Value,
                "FolderPermissions",
                FolderPermissionsQueryDocument.Instance,
                variables,
                null,
                StrawberryShake.RequestStrategy.Default);
        }

        private object? FormatAgentId(System.Guid value)
        {
            return _uUIDFormatter.Format(value);
        }

        private object? FormatFolderPath(global::System.String value)
        {
            // The exception reports the parameter name as "value", not "folderPath".
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            return _stringFormatter.Format(value);
        }

        /// <summary>
        /// Accepts already formatted variables and skips the null check, the formatters and the
        /// With actions.
        /// </summary>
        OperationRequest IOperationRequestFactory.Create(IReadOnlyDictionary<string, object?> variables) => CreateRequest(variables);
    }
}
