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
    /// Holds the Links query text and its hash as a single shared instance. The private constructor
    /// means Instance is the only copy.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class LinksQueryDocument : global::StrawberryShake.IDocument
    {

        /// <summary>
        /// Identifies this exact document text. Any edit to Body needs a matching hash, or
        /// hash-based lookups will not line up.
        /// </summary>
        public global::StrawberryShake.DocumentHash Hash { get; } =
            new global::StrawberryShake.DocumentHash("md5Hash", "76fb0f855114f1905a1ce2e73e7e337e");

        private LinksQueryDocument()
        {
        }

        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Query;

        /// <summary>
        /// The fragment already selects creator and activity with narrow fields. The fuller
        /// selections use the aliases activityDetail and creatorProfile so that two different
        /// shapes of the same field do not merge into one response key. The u8 literal yields the
        /// UTF-8 bytes with no string allocation.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body =>
            "query Links { me { __typename id entitlements { __typename feature } links { __typename ...LinkActivityTotalsFields id linkType name url insertedAt expiresAt passwordRequired allowComments allowDownloads allowUploads requireFolderName keepFolderStructure activityDetail: activity { __typename opens comments downloads downloadedBytes uploadedFiles uploadedBytes latest { __typename happenedAt } visitors { __typename lastActiveAt } } agent { __typename id displayName online } destination { __typename displayName } creatorProfile: creator { __typename id primaryEmail profilePictureUrl } } } } fragment LinkActivityTotalsFields on Link { id creator { __typename id } activity { __typename opens comments downloads uploadedFiles } }"u8;

        /// <summary>
        /// Decodes the bytes again on every call, so it is meant for logging rather than hot paths.
        /// </summary>
        public override string ToString() =>
            global::System.Text.Encoding.UTF8.GetString(Body);

        public static global::Ixdalor.GraphQL.LinksQueryDocument Instance { get; } = new LinksQueryDocument();
    }

    /// <summary>
    /// Request builder for the parameterless Links query. It holds no formatters because the query
    /// declares no variables.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class LinksQuery
        : global::Ixdalor.GraphQL.ILinksQuery
        , global::StrawberryShake.IOperationRequestFactory
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ILinksResult> _operationExecutor;
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public LinksQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ILinksResult> operationExecutor)
        {
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
        }

        private LinksQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ILinksResult> operationExecutor
            , global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
        }

        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.ILinksResult);

        public global::Ixdalor.GraphQL.ILinksQuery With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            // Returns a copy with the extra callback appended, so the original builder is
            // unaffected.
            return new global::Ixdalor.GraphQL.LinksQuery(_operationExecutor, _configure.Add(configure));
        }

        public global::Ixdalor.GraphQL.ILinksQuery WithRequestUri(
            global::System.Uri requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        public global::Ixdalor.GraphQL.ILinksQuery WithHttpClient(
            global::System.Net.Http.HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ILinksResult>> ExecuteAsync(
            global::System.Threading.CancellationToken cancellationToken = default)
        {
            global::StrawberryShake.OperationRequest request = CreateRequest();

            // Callbacks are applied in insertion order, so a later WithHttpClient replaces an
            // earlier client.
            foreach (global::System.Action<global::StrawberryShake.OperationRequest> configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ILinksResult>> Watch(
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default)
        {
            global::StrawberryShake.OperationRequest request = CreateRequest();

            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest()
        {
            return CreateRequest(null);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?>? variables)
        {
            return new global::StrawberryShake.OperationRequest(
                global::Ixdalor.GraphQL.LinksQueryDocument.Instance.Hash.Value,
                "Links",
                global::Ixdalor.GraphQL.LinksQueryDocument.Instance,
                null,
                null,
                global::StrawberryShake.RequestStrategy.Default);
        }

        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
            => CreateRequest();
    }
}
