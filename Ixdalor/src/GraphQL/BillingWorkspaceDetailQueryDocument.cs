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
    public class BillingWorkspaceDetailQueryDocument : IDocument
    {
        public DocumentHash Hash { get; } = new DocumentHash(
            "md5Hash",
            "422efea191cfcc182b78f395ded8b760");

        private BillingWorkspaceDetailQueryDocument()
        {
        }

        public OperationKind Kind => OperationKind.Query;

        public ReadOnlySpan<byte> Body => "query BillingWorkspaceDetail($workspaceId: UUID!) { me { __typename id workspaceUser(workspaceId: $workspaceId) { __typename ...BillingMembershipFields workspaceBilling: workspace { __typename ...BillingWorkspaceDetailFields } } } } fragment BillingMembershipFields on WorkspaceUser { id role unsubscribedAt userAckUnsubscribedAt licenseWorks licenseWorksUntil subscription { __typename id status trialEnd } price { __typename ...BillingPriceFields } workspace { __typename ...BillingWorkspaceFields } } fragment BillingPriceFields on Price { id currency amount { __typename amountCents } recurring { __typename interval intervalCount } product { __typename id name metadata { __typename productType } } } fragment BillingWorkspaceFields on Workspace { id displayName isEnterprise isPurchaseOrder ownerId logoUrl memberCount subdomain } fragment BillingWorkspaceDetailFields on Workspace { owner { __typename id displayName primaryEmail profilePictureUrl } subscription { __typename ...BillingSubscriptionFields } admins { __typename id displayName primaryEmail profilePictureUrl } billing { __typename licenseRoom licenseShortfall dunning { __typename ...BillingDunningFields } } licensePools { __typename ...BillingLicensePoolFields } } fragment BillingSubscriptionFields on Subscription { id status trialStart trialEnd cancelAt cancelAtPeriodEnd currency items { __typename id quantity currentPeriodEnd price { __typename ...BillingPriceFields } } discount { __typename ...BillingDiscountFields } } fragment BillingDiscountFields on Discount { code percentOff amountOff { __typename amountCents currency } duration durationInMonths startedAt endsAt } fragment BillingDunningFields on Dunning { failedAt nextAttemptAt accessEndsAt paymentMethodLast4 } fragment BillingLicensePoolFields on LicensePool { quantity assigned invited unassigned cap price { __typename ...BillingPriceFields } }"u8;

        public override string ToString()
            => Encoding.UTF8.GetString(Body);

        public static BillingWorkspaceDetailQueryDocument Instance { get; }
            = new BillingWorkspaceDetailQueryDocument();
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingWorkspaceDetailQuery : global::Ixdalor.GraphQL.IBillingWorkspaceDetailQuery, global::StrawberryShake.IOperationRequestFactory

    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IBillingWorkspaceDetailResult> _operationExecutor;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
        private readonly System.Collections.Immutable.ImmutableArray<Action<global::StrawberryShake.OperationRequest>> _configure = System.Collections.Immutable.ImmutableArray<Action<global::StrawberryShake.OperationRequest>>.Empty;


        public BillingWorkspaceDetailQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IBillingWorkspaceDetailResult> operationExecutor,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ?? throw new System.ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        BillingWorkspaceDetailQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IBillingWorkspaceDetailResult> operationExecutor,
            System.Collections.Immutable.ImmutableArray<Action<global::StrawberryShake.OperationRequest>> configure,
            global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }

        Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.IBillingWorkspaceDetailResult);

        public global::Ixdalor.GraphQL.IBillingWorkspaceDetailQuery With(Action<global::StrawberryShake.OperationRequest> configure)
        {
            return new BillingWorkspaceDetailQuery(
                _operationExecutor,
                _configure.Add(configure),
                _uUIDFormatter);
        }
        public global::Ixdalor.GraphQL.IBillingWorkspaceDetailQuery WithRequestUri(Uri requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }
        public global::Ixdalor.GraphQL.IBillingWorkspaceDetailQuery WithHttpClient(System.Net.Http.HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }
        public async System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IBillingWorkspaceDetailResult>> ExecuteAsync(System.Guid workspaceId, System.Threading.CancellationToken cancellationToken = default)
        {
            global::StrawberryShake.OperationRequest request = CreateRequest(workspaceId);
            foreach (var configure in _configure)
            {
                configure(request);
            }
            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }
        public System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IBillingWorkspaceDetailResult>> Watch(System.Guid workspaceId, global::StrawberryShake.ExecutionStrategy? strategy = null)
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
                id: global::Ixdalor.GraphQL.BillingWorkspaceDetailQueryDocument.Instance.Hash.Value,
                name: "BillingWorkspaceDetail",
                document: global::Ixdalor.GraphQL.BillingWorkspaceDetailQueryDocument.Instance,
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
