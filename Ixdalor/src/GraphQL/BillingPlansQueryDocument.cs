using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingPlansQueryDocument : IDocument
    {
        public DocumentHash Hash { get; } = new DocumentHash(
            "md5Hash",
            "b2243d23da1e582ca92718a87b7efea6");

        private BillingPlansQueryDocument()
        {
        }

        public OperationKind Kind => OperationKind.Query;

        public ReadOnlySpan<byte> Body => "query BillingPlans($workspaceId: UUID!) { workspace(workspaceId: $workspaceId) { __typename id availableSubscriptionProducts { __typename ...BillingProductFields } } } fragment BillingProductFields on Product { id name description metadata { __typename productType } features { __typename highlighted included excluded } prices { __typename ...BillingPriceFields } } fragment BillingPriceFields on Price { id currency amount { __typename amountCents } recurring { __typename interval intervalCount } product { __typename id name metadata { __typename productType } } }"u8;

        public override string ToString()
            => Encoding.UTF8.GetString(Body);

        public static BillingPlansQueryDocument Instance { get; }
            = new BillingPlansQueryDocument();
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingPlansQuery : global::Ixdalor.GraphQL.IBillingPlansQuery, global::StrawberryShake.IOperationRequestFactory

    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IBillingPlansResult> _operationExecutor;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
        private readonly System.Collections.Immutable.ImmutableArray<Action<global::StrawberryShake.OperationRequest>> _configure = System.Collections.Immutable.ImmutableArray<Action<global::StrawberryShake.OperationRequest>>.Empty;


        public BillingPlansQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IBillingPlansResult> operationExecutor,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ?? throw new System.ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        BillingPlansQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IBillingPlansResult> operationExecutor,
            System.Collections.Immutable.ImmutableArray<Action<global::StrawberryShake.OperationRequest>> configure,
            global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }

        Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.IBillingPlansResult);

        public global::Ixdalor.GraphQL.IBillingPlansQuery With(Action<global::StrawberryShake.OperationRequest> configure)
        {
            return new BillingPlansQuery(
                _operationExecutor,
                _configure.Add(configure),
                _uUIDFormatter);
        }
        public global::Ixdalor.GraphQL.IBillingPlansQuery WithRequestUri(Uri requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }
        public global::Ixdalor.GraphQL.IBillingPlansQuery WithHttpClient(System.Net.Http.HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }
        public async System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IBillingPlansResult>> ExecuteAsync(System.Guid workspaceId, System.Threading.CancellationToken cancellationToken = default)
        {
            global::StrawberryShake.OperationRequest request = CreateRequest(workspaceId);
            foreach (var configure in _configure)
            {
                configure(request);
            }
            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }
        public System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IBillingPlansResult>> Watch(System.Guid workspaceId, global::StrawberryShake.ExecutionStrategy? strategy = null)
        {
            global::StrawberryShake.OperationRequest request = CreateRequest(workspaceId);
            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(System.Guid workspaceId)
        {
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            variables.Add("workspaceId", FormatWorkspaceId(workspaceId));
            return CreateRequest((global::System.Collections.Generic.IReadOnlyDictionary<string, object?>?)variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyDictionary<string, object?>? variables)
        {
            return new global::StrawberryShake.OperationRequest(
                id: global::Ixdalor.GraphQL.BillingPlansQueryDocument.Instance.Hash.Value,
                name: "BillingPlans",
                document: global::Ixdalor.GraphQL.BillingPlansQueryDocument.Instance,
                variables: variables,
                files: null,
                strategy: global::StrawberryShake.RequestStrategy.Default);
        }

        private object? FormatWorkspaceId(global::System.Guid value)
        {
            return _uUIDFormatter.Format(value);
        }

        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables) => CreateRequest(variables);
    }
}
