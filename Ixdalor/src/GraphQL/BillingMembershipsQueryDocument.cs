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
    public class BillingMembershipsQueryDocument : IDocument
    {
        public DocumentHash Hash { get; } = new DocumentHash(
            "md5Hash",
            "fd7ab04dcfd8757265aef08fb8eed505");

        private BillingMembershipsQueryDocument()
        {
        }

        public OperationKind Kind => OperationKind.Query;

        public ReadOnlySpan<byte> Body => "query BillingMemberships { me { __typename id displayName workspaceUsers { __typename ...BillingMembershipFields } } } fragment BillingMembershipFields on WorkspaceUser { id role unsubscribedAt userAckUnsubscribedAt licenseWorks licenseWorksUntil subscription { __typename id status trialEnd } price { __typename ...BillingPriceFields } workspace { __typename ...BillingWorkspaceFields } } fragment BillingPriceFields on Price { id currency amount { __typename amountCents } recurring { __typename interval intervalCount } product { __typename id name metadata { __typename productType } } } fragment BillingWorkspaceFields on Workspace { id displayName isEnterprise isPurchaseOrder ownerId logoUrl memberCount subdomain }"u8;

        public override string ToString()
            => Encoding.UTF8.GetString(Body);

        public static BillingMembershipsQueryDocument Instance { get; }
            = new BillingMembershipsQueryDocument();
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingMembershipsQuery : global::Ixdalor.GraphQL.IBillingMembershipsQuery, global::StrawberryShake.IOperationRequestFactory

    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IBillingMembershipsResult> _operationExecutor;
        private readonly System.Collections.Immutable.ImmutableArray<Action<global::StrawberryShake.OperationRequest>> _configure = System.Collections.Immutable.ImmutableArray<Action<global::StrawberryShake.OperationRequest>>.Empty;


        public BillingMembershipsQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IBillingMembershipsResult> operationExecutor)
        {
            _operationExecutor = operationExecutor ?? throw new System.ArgumentNullException(nameof(operationExecutor));
        }

        BillingMembershipsQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IBillingMembershipsResult> operationExecutor,
            System.Collections.Immutable.ImmutableArray<Action<global::StrawberryShake.OperationRequest>> configure)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
        }

        Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.IBillingMembershipsResult);
        public global::Ixdalor.GraphQL.IBillingMembershipsQuery With(Action<global::StrawberryShake.OperationRequest> configure)
        {
            return new BillingMembershipsQuery(
                _operationExecutor,
                _configure.Add(configure));
        }
        public global::Ixdalor.GraphQL.IBillingMembershipsQuery WithRequestUri(Uri requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }
        public global::Ixdalor.GraphQL.IBillingMembershipsQuery WithHttpClient(System.Net.Http.HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }
        public async System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IBillingMembershipsResult>> ExecuteAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            global::StrawberryShake.OperationRequest request = CreateRequest();
            foreach (var configure in _configure)
            {
                configure(request);
            }
            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }
        public System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IBillingMembershipsResult>> Watch(global::StrawberryShake.ExecutionStrategy? strategy = null)
        {
            global::StrawberryShake.OperationRequest request = CreateRequest();
            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest()
        {
            return CreateRequest((global::System.Collections.Generic.IReadOnlyDictionary<string, object?>?)null);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyDictionary<string, object?>? variables)
        {
            return new global::StrawberryShake.OperationRequest(
                id: global::Ixdalor.GraphQL.BillingMembershipsQueryDocument.Instance.Hash.Value,
                name: "BillingMemberships",
                document: global::Ixdalor.GraphQL.BillingMembershipsQueryDocument.Instance,
                variables: null,
                files: null,
                strategy: global::StrawberryShake.RequestStrategy.Default);
        }

        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables) => CreateRequest();
    }
}
