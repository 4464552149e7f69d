/*
 * Builds and sends the FolderChildren GraphQL query, which asks for an entry's permissions and one
 * page of its children, for an agent id and a path. The sort, pagination and filename filter
 * arguments are optional. FolderChildrenQueryDocument holds the fixed query text and hash as a
 * singleton. FolderChildrenQuery formats each argument with a formatter looked up once by GraphQL
 * type name, fills a five-key variables dictionary, and wraps it with that singleton in an
 * OperationRequest. With returns copies that carry extra request actions, which ExecuteAsync runs
 * before calling the executor; Watch passes the request straight on.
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
    public class FolderChildrenQueryDocument
        : global::StrawberryShake.IDocument
    {
        /// <summary>
        /// The hash is a literal that is not derived from Body, so editing the query text leaves it
        /// as it is.
        /// </summary>
        public global::StrawberryShake.DocumentHash Hash { get; } =
            new global::StrawberryShake.DocumentHash(
                "md5Hash",
                "e571e549a37731d305a48830e52048b5");

        /// <summary>
        /// The private constructor makes Instance the only object of this type.
        /// </summary>
        private FolderChildrenQueryDocument()
        {
        }

        public global::StrawberryShake.OperationKind Kind { get; } = global::StrawberryShake.OperationKind.Query;

        /// <summary>
        /// $agentId and $path are marked "!" and therefore required. $sort, $pagination and
        /// $filenameFilter are nullable, matching the nullable parameters of ExecuteAsync and
        /// Watch. Each edge selects displayName, entryType, bundleAssetType, fullPath, sri,
        /// thumbnailUrl, filesizeBytes and dateModified, and pageInfo returns hasNextPage and
        /// endCursor.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => "query FolderChildren($agentId: UUID!, $path: String!, $sort: FolderEntrySortParams, $pagination: PaginationParams, $filenameFilter: String) { entry(agentId: $agentId, path: $path) { __typename permissions { __typename canEdit canDownload canManageInvites } children(sort: $sort, pagination: $pagination, filenameFilter: $filenameFilter) { __typename edges { __typename displayName entryType bundleAssetType fullPath sri thumbnailUrl filesizeBytes dateModified } pageInfo { __typename hasNextPage endCursor } } } }"u8;
        public override string ToString()
        {
            // Decodes the UTF-8 body into a new string on each call.
            return global::System.Text.Encoding.UTF8.GetString(Body);
        }

        public static FolderChildrenQueryDocument Instance { get; } = new FolderChildrenQueryDocument();
    }
}
namespace Ixdalor.GraphQL
{
    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class FolderChildrenQuery
        : IFolderChildrenQuery
        , IOperationRequestFactory
    {
        private readonly IOperationExecutor<IFolderChildrenResult> _operationExecutor;
        private readonly IInputValueFormatter _uUIDFormatter;
        /// <summary>
        /// One formatter serves both path and filenameFilter, since both are GraphQL String.
        /// </summary>
        private readonly IInputValueFormatter _stringFormatter;
        private readonly IInputValueFormatter _folderEntrySortParamsFormatter;
        private readonly IInputValueFormatter _paginationParamsFormatter;
        private readonly ImmutableArray<Action<OperationRequest>> _configure = ImmutableArray<Action<OperationRequest>>.Empty;

        /// <inheritdoc />
        public FolderChildrenQuery(
            IOperationExecutor<IFolderChildrenResult> operationExecutor,
            ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ??
                throw new ArgumentNullException(nameof(operationExecutor));
            // Each formatter is resolved by GraphQL type name once, here. It is then reused for
            // every request, including requests from copies made by With.
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
            _folderEntrySortParamsFormatter = serializerResolver.GetInputValueFormatter("FolderEntrySortParams");
            _paginationParamsFormatter = serializerResolver.GetInputValueFormatter("PaginationParams");
        }

        /// <summary>
        /// The parameter order here differs from the field order, with pagination before string.
        /// With passes arguments in this same order. All four share the type IInputValueFormatter,
        /// so a mismatch would compile and silently swap formatters.
        /// </summary>
        private FolderChildrenQuery(
            IOperationExecutor<IFolderChildrenResult> operationExecutor,
            ImmutableArray<Action<OperationRequest>> configure,
            IInputValueFormatter uUIDFormatter,
            IInputValueFormatter paginationParamsFormatter,
            IInputValueFormatter stringFormatter,
            IInputValueFormatter folderEntrySortParamsFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
            _paginationParamsFormatter = paginationParamsFormatter;
            _stringFormatter = stringFormatter;
            _folderEntrySortParamsFormatter = folderEntrySortParamsFormatter;
        }

        Type IOperationRequestFactory.ResultType => typeof(IFolderChildrenResult);

        /// <inheritdoc />
        public IFolderChildrenQuery With(Action<OperationRequest> configure)
        {
            // The arguments follow the private constructor's order, not the field declaration
            // order.
            return new FolderChildrenQuery(
                _operationExecutor,
                _configure.Add(configure),
                _uUIDFormatter,
                _paginationParamsFormatter,
                _stringFormatter,
                _folderEntrySortParamsFormatter);
        }

        /// <inheritdoc />
        public IFolderChildrenQuery WithRequestUri(Uri requestUri)
        {
            return With(r =>
            {
                r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri;
            });
        }

        /// <inheritdoc />
        public IFolderChildrenQuery WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            return With(r =>
            {
                r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient;
            });
        }

        /// <inheritdoc />
        public async Task<IOperationResult<IFolderChildrenResult>> ExecuteAsync(System.Guid agentId, global::System.String path, FolderEntrySortParams? sort, PaginationParams? pagination, global::System.String? filenameFilter, CancellationToken cancellationToken = default)
        {
            // The path check in FormatPath runs here. A null path therefore throws before any
            // action or executor call.
            OperationRequest request = CreateRequest(agentId, path, sort, pagination, filenameFilter);

            foreach (Action<OperationRequest> configure in _configure)
            {
                configure(request);
            }

            // ConfigureAwait(false) keeps the continuation off any captured synchronization
            // context.
            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public IObservable<IOperationResult<IFolderChildrenResult>> Watch(System.Guid agentId, global::System.String path, FolderEntrySortParams? sort, PaginationParams? pagination, global::System.String? filenameFilter, ExecutionStrategy? strategy = null)
        {
            // This path builds the same variables as ExecuteAsync but applies none of the With
            // actions.
            var request = CreateRequest(agentId, path, sort, pagination, filenameFilter);
            return _operationExecutor.Watch(request, strategy);
        }

        private OperationRequest CreateRequest(System.Guid agentId, global::System.String path, FolderEntrySortParams? sort, PaginationParams? pagination, global::System.String? filenameFilter)
        {
            // Every key is added even when its value is null, so the dictionary always holds five
            // entries. For example, (id, "/docs", null, null, null) gives formatted agentId and
            // path, and null values for sort, pagination and filenameFilter.
            var variables = new Dictionary<string, object?>();
            variables.Add("agentId", FormatAgentId(agentId));
            variables.Add("path", FormatPath(path));
            variables.Add("sort", FormatSort(sort));
            variables.Add("pagination", FormatPagination(pagination));
            variables.Add("filenameFilter", FormatFilenameFilter(filenameFilter));
            return CreateRequest(variables);
        }

        private OperationRequest CreateRequest(IReadOnlyDictionary<string, object?> variables)
        {
            return new OperationRequest(
                FolderChildrenQueryDocument.Instance.Hash.Value,
                "FolderChildren",
                FolderChildrenQueryDocument.Instance,
                variables,
                null,
                StrawberryShake.RequestStrategy.Default);
        }

        private object? FormatAgentId(System.Guid value)
        {
            return _uUIDFormatter.Format(value);
        }

        private object? FormatPath(global::System.String value)
        {
            // This guards the required $path. The ArgumentNullException names the parameter
            // "value", not "path".
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            return _stringFormatter.Format(value);
        }

        private object? FormatSort(FolderEntrySortParams? value)
        {
            // A null optional argument skips its formatter and is stored as null.
            if (value == null)
            {
                return value;
            }

            return _folderEntrySortParamsFormatter.Format(value);
        }

        private object? FormatPagination(PaginationParams? value)
        {
            if (value == null)
            {
                return value;
            }

            return _paginationParamsFormatter.Format(value);
        }

        private object? FormatFilenameFilter(global::System.String? value)
        {
            // Only null is passed through unformatted. An empty string still goes through the
            // string formatter.
            if (value == null)
            {
                return value;
            }

            return _stringFormatter.Format(value);
        }

        /// <summary>
        /// Takes pre-formatted variables as given, so no null check or formatter runs on this path.
        /// </summary>
        OperationRequest IOperationRequestFactory.Create(IReadOnlyDictionary<string, object?> variables) => CreateRequest(variables);
    }
}
