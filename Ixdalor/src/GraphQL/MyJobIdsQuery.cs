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
    /// Document for the first-party job list. The server filters with hideSoftDeleted fixed to
    /// true, so soft-deleted jobs never appear in any page.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class MyJobIdsQueryDocument : global::StrawberryShake.IDocument
    {

        public global::StrawberryShake.DocumentHash Hash { get; } =
            new global::StrawberryShake.DocumentHash("md5Hash", "4d8910171f3151b3e727c6a72a7b907a");

        private MyJobIdsQueryDocument()
        {
        }

        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Query;

        /// <summary>
        /// Each page returns only id, status and insertedAt per job. When hasNextPage is true,
        /// endCursor is the value to feed into the next request's pagination.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body =>
            "query MyJobIds($pagination: PaginationParams) { me { __typename jobs(pagination: $pagination, hideSoftDeleted: true) { __typename edges { __typename id status insertedAt } pageInfo { __typename endCursor hasNextPage } } } }"u8;

        public override string ToString() =>
            global::System.Text.Encoding.UTF8.GetString(Body);

        public static global::Ixdalor.GraphQL.MyJobIdsQueryDocument Instance { get; } = new MyJobIdsQueryDocument();
    }

    /// <summary>
    /// Builder for paging through the user's own jobs. Each page is a separate ExecuteAsync call
    /// with new PaginationParams.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class MyJobIdsQuery
        : global::Ixdalor.GraphQL.IMyJobIdsQuery
        , global::StrawberryShake.IOperationRequestFactory
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IMyJobIdsResult> _operationExecutor;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _paginationParamsFormatter;
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public MyJobIdsQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IMyJobIdsResult> operationExecutor
            , global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
// Resolved once; derived instances created by With reuse this same formatter.
_paginationParamsFormatter = serializerResolver.GetInputValueFormatter("PaginationParams");
        }

        private MyJobIdsQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IMyJobIdsResult> operationExecutor
            , global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure
            , global::StrawberryShake.Serialization.IInputValueFormatter paginationParamsFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _paginationParamsFormatter = paginationParamsFormatter;
        }

        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.IMyJobIdsResult);

        public global::Ixdalor.GraphQL.IMyJobIdsQuery With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            // Copy-on-configure: the executor and formatter are shared, and only the callback list
            // grows.
            return new global::Ixdalor.GraphQL.MyJobIdsQuery(_operationExecutor, _configure.Add(configure), _paginationParamsFormatter);
        }

        public global::Ixdalor.GraphQL.IMyJobIdsQuery WithRequestUri(
            global::System.Uri requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        public global::Ixdalor.GraphQL.IMyJobIdsQuery WithHttpClient(
            global::System.Net.Http.HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IMyJobIdsResult>> ExecuteAsync(
            global::Ixdalor.GraphQL.PaginationParams? pagination,
            global::System.Threading.CancellationToken cancellationToken = default)
        {
            global::StrawberryShake.OperationRequest request = CreateRequest(pagination);

            foreach (global::System.Action<global::StrawberryShake.OperationRequest> configure in _configure)
            {
                configure(request);
            }

            // ConfigureAwait(false) keeps the continuation off the caller's context. Callers on
            // the UI thread must marshal back before they touch UI state.
            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IMyJobIdsResult>> Watch(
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
            // The pagination entry is always present, even when its value is null, so the
            // $pagination variable is always sent.
            variables.Add("pagination", FormatPagination(pagination));
            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            return new global::StrawberryShake.OperationRequest(
                global::Ixdalor.GraphQL.MyJobIdsQueryDocument.Instance.Hash.Value,
                "MyJobIds",
                global::Ixdalor.GraphQL.MyJobIdsQueryDocument.Instance,
                variables,
                null,
                global::StrawberryShake.RequestStrategy.Default);
        }

        /// <summary>
        /// A null pagination is sent as an explicit null and skips the formatter, which would
        /// otherwise be handed a null input object.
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
