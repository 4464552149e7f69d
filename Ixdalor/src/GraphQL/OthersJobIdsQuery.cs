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
    /// Same shape as MyJobIdsQueryDocument, but it reads othersJobs, meaning jobs not owned by the
    /// user. Soft-deleted jobs are hidden here as well.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class OthersJobIdsQueryDocument : global::StrawberryShake.IDocument
    {

        public global::StrawberryShake.DocumentHash Hash { get; } =
            new global::StrawberryShake.DocumentHash("md5Hash", "6fbfb4428f0e2b56bc84cdba14957347");

        private OthersJobIdsQueryDocument()
        {
        }

        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Query;

        /// <summary>
        /// The edge and pageInfo selection match the own-jobs query, so one paging loop can drive
        /// both. Stop when hasNextPage is false.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body =>
            "query OthersJobIds($pagination: PaginationParams) { me { __typename othersJobs(pagination: $pagination, hideSoftDeleted: true) { __typename edges { __typename id status insertedAt } pageInfo { __typename endCursor hasNextPage } } } }"u8;

        public override string ToString() =>
            global::System.Text.Encoding.UTF8.GetString(Body);

        public static global::Ixdalor.GraphQL.OthersJobIdsQueryDocument Instance { get; } = new OthersJobIdsQueryDocument();
    }

    /// <summary>
    /// Builder for paging through other users' jobs. It is immutable, and With returns configured
    /// copies.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class OthersJobIdsQuery
        : global::Ixdalor.GraphQL.IOthersJobIdsQuery
        , global::StrawberryShake.IOperationRequestFactory
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IOthersJobIdsResult> _operationExecutor;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _paginationParamsFormatter;
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public OthersJobIdsQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IOthersJobIdsResult> operationExecutor
            , global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
// The formatter name must match the GraphQL input type PaginationParams. Otherwise the resolver
// cannot supply a serializer.
_paginationParamsFormatter = serializerResolver.GetInputValueFormatter("PaginationParams");
        }

        private OthersJobIdsQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IOthersJobIdsResult> operationExecutor
            , global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure
            , global::StrawberryShake.Serialization.IInputValueFormatter paginationParamsFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _paginationParamsFormatter = paginationParamsFormatter;
        }

        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.IOthersJobIdsResult);

        public global::Ixdalor.GraphQL.IOthersJobIdsQuery With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            // The shared formatter and executor are carried over into the copy. The original
            // callback list is not modified.
            return new global::Ixdalor.GraphQL.OthersJobIdsQuery(_operationExecutor, _configure.Add(configure), _paginationParamsFormatter);
        }

        public global::Ixdalor.GraphQL.IOthersJobIdsQuery WithRequestUri(
            global::System.Uri requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        public global::Ixdalor.GraphQL.IOthersJobIdsQuery WithHttpClient(
            global::System.Net.Http.HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IOthersJobIdsResult>> ExecuteAsync(
            global::Ixdalor.GraphQL.PaginationParams? pagination,
            global::System.Threading.CancellationToken cancellationToken = default)
        {
            global::StrawberryShake.OperationRequest request = CreateRequest(pagination);

            foreach (global::System.Action<global::StrawberryShake.OperationRequest> configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IOthersJobIdsResult>> Watch(
            global::Ixdalor.GraphQL.PaginationParams? pagination,
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default)
        {
            global::StrawberryShake.OperationRequest request = CreateRequest(pagination);

            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::Ixdalor.GraphQL.PaginationParams? pagination)
        {
            global::System.Collections.Generic.Dictionary<string, object?> variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            // The key must equal the $pagination variable name in the document. A null value is
            // kept as an explicit null.
            variables.Add("pagination", FormatPagination(pagination));
            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            return new global::StrawberryShake.OperationRequest(
                global::Ixdalor.GraphQL.OthersJobIdsQueryDocument.Instance.Hash.Value,
                "OthersJobIds",
                global::Ixdalor.GraphQL.OthersJobIdsQueryDocument.Instance,
                variables,
                null,
                global::StrawberryShake.RequestStrategy.Default);
        }

        /// <summary>
        /// Null short-circuits to null, so the first page can be requested without building
        /// PaginationParams.
        /// </summary>
        private object? FormatPagination(global::Ixdalor.GraphQL.PaginationParams? value)
        {
            if (value is null)
            {
                return value;
            }

            return _paginationParamsFormatter.Format(value);
        }

        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
            => CreateRequest(variables);
    }
}
