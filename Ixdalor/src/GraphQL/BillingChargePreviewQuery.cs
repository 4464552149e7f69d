/*
 * Runs the BillingChargePreview GraphQL query for a workspace id and a billing intent, and reads
 * back the charge preview fields, including its discount. BillingChargePreviewQueryDocument
 * supplies the shared operation text, hash and Query kind. BillingChargePreviewQuery formats the
 * two arguments with formatters it looks up once in its constructor, packs them with the document
 * into an OperationRequest and passes it to the executor. With returns a new instance that carries
 * one more request action, and ExecuteAsync runs those actions on each request it builds.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.Immutable;
using StrawberryShake;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class BillingChargePreviewQueryDocument
        : global::StrawberryShake.IDocument
    {
        private BillingChargePreviewQueryDocument()
        {
            // CreateRequest sends this hash value as the request id.
            Hash = new global::StrawberryShake.DocumentHash("md5Hash", "3cb7c3ef24c7b513a39a99de17dcca27");
        }

        public global::StrawberryShake.DocumentHash Hash
        {
            get;
        }

        public global::StrawberryShake.OperationKind Kind { get; } = global::StrawberryShake.OperationKind.Query;

        /// <summary>
        /// The selection spreads BillingChargePreviewFields, which in turn spreads
        /// BillingDiscountFields for the discount, so both fragment definitions must stay in this
        /// text for the document to be valid GraphQL.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body =>
            "query BillingChargePreview($workspaceId: UUID!, $intent: BillingIntent!) { billing { __typename preview(workspaceId: $workspaceId, intent: $intent) { __typename ...BillingChargePreviewFields } } } fragment BillingChargePreviewFields on ChargePreview { dueToday { __typename amountCents currency } prorationCredit { __typename amountCents currency } discount { __typename ...BillingDiscountFields } nextChargeAmount { __typename amountCents currency } nextChargeAt trialEndsAt lines { __typename description quantity amount { __typename amountCents currency } isProration } prorationDate } fragment BillingDiscountFields on Discount { code percentOff amountOff { __typename amountCents currency } duration durationInMonths startedAt endsAt }"u8;

        public override string ToString() => global::System.Text.Encoding.UTF8.GetString(Body);

        /// <summary>
        /// The constructor is private, so every request shares this single document object.
        /// </summary>
        public static BillingChargePreviewQueryDocument Instance { get; } = new BillingChargePreviewQueryDocument();
    }
}
namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class BillingChargePreviewQuery
        : IBillingChargePreviewQuery, IOperationRequestFactory
    {
        private readonly IOperationExecutor<IBillingChargePreviewResult> _operationExecutor;

        /// <summary>
        /// Starts empty, and each With call produces a new array, so instances never share changes
        /// to their action lists.
        /// </summary>
        private readonly ImmutableArray<Action<OperationRequest>> _configure =
            ImmutableArray<Action<OperationRequest>>.Empty;

        private readonly IInputValueFormatter _uUIDFormatter;
        private readonly IInputValueFormatter _billingIntentFormatter;
        /// <summary>
        /// Both formatters are looked up by GraphQL type name once and reused; the resolver is
        /// dereferenced without a null check.
        /// </summary>
        public BillingChargePreviewQuery(
            IOperationExecutor<IBillingChargePreviewResult> operationExecutor,
             ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ??
                throw new ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            _billingIntentFormatter = serializerResolver.GetInputValueFormatter("BillingIntent");
        }

        /// <summary>
        /// Only With calls this constructor. It takes the intent formatter before the UUID
        /// formatter, and With must keep that order because both parameters have the same type.
        /// </summary>
        private BillingChargePreviewQuery(
            IOperationExecutor<IBillingChargePreviewResult> operationExecutor,
            ImmutableArray<Action<OperationRequest>> configure
, IInputValueFormatter billingIntentFormatter, IInputValueFormatter uUIDFormatter)

        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _billingIntentFormatter = billingIntentFormatter;
            _uUIDFormatter = uUIDFormatter;
        }

        Type IOperationRequestFactory.ResultType => typeof(IBillingChargePreviewResult);

        /// <summary>
        /// Appends configure to a copy of the action list; the current instance stays as it was, so
        /// a base query object can be shared and specialized per caller.
        /// </summary>
        public IBillingChargePreviewQuery With(
            Action<OperationRequest> configure) =>
            new BillingChargePreviewQuery(
                _operationExecutor,
                _configure.Add(configure)
                , _billingIntentFormatter, _uUIDFormatter
            );


        public IBillingChargePreviewQuery WithRequestUri(Uri requestUri) =>
            With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);

        /// <summary>
        /// Adds an action that writes the HttpClient into each request's ContextData; a later
        /// WithHttpClient call overwrites an earlier one because the actions run in order.
        /// </summary>
        public IBillingChargePreviewQuery WithHttpClient(HttpClient httpClient) =>
            With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);

        public async Task<IOperationResult<IBillingChargePreviewResult>> ExecuteAsync(
            System.Guid workspaceId,
            Ixdalor.GraphQL.BillingIntent intent,


            CancellationToken cancellationToken = default)
        {
            // Formats and validates the arguments before any configure action runs, so a null
            // intent throws before anything is sent.
            var request = CreateRequest(workspaceId, intent);

            foreach (var configure in _configure)
            {
                configure(request);
            }

            // The continuation does not resume on a captured synchronization context.
            return await _operationExecutor.ExecuteAsync(request, cancellationToken)
                .ConfigureAwait(false);
        }


        public IObservable<IOperationResult<IBillingChargePreviewResult>> Watch(
            System.Guid workspaceId,
            Ixdalor.GraphQL.BillingIntent intent,

            ExecutionStrategy? strategy = default)
        {
            var request = CreateRequest(workspaceId, intent);
            return _operationExecutor.Watch(request, strategy);
        }


        /// <summary>
        /// Keys must match the $workspaceId and $intent names in the document text.
        /// </summary>
        private OperationRequest CreateRequest(
        System.Guid workspaceId,
        Ixdalor.GraphQL.BillingIntent intent)
        {
            // create variable dictionary
            var variableValues = new Dictionary<string, object?>();
            variableValues.Add("workspaceId", FormatWorkspaceId(workspaceId));
            variableValues.Add("intent", FormatIntent(intent));
            return CreateRequest(variableValues);
        }

        private OperationRequest CreateRequest(
            IReadOnlyDictionary<string, object?> variables)
        {
            return new OperationRequest(
                id: global::Ixdalor.GraphQL.BillingChargePreviewQueryDocument.Instance.Hash.Value,
                name: "BillingChargePreview",
                document: global::Ixdalor.GraphQL.BillingChargePreviewQueryDocument.Instance,
                variables: variables);
        }

        private object? FormatWorkspaceId(System.Guid value)
        {
            // Serialize value
            return _uUIDFormatter.Format(value);

        }

        /// <summary>
        /// BillingIntent can be null here, so it is checked and rejected with ArgumentNullException
        /// before formatting.
        /// </summary>
        private object? FormatIntent(Ixdalor.GraphQL.BillingIntent value)
        {
            if (value is null)
            {
                throw new global::System.ArgumentNullException(nameof(value));
            }

            return _billingIntentFormatter.Format(value);

        }

        /// <summary>
        /// Builds a request from already formatted variables, with no argument checks and no
        /// configure actions.
        /// </summary>
        OperationRequest IOperationRequestFactory.Create(
            IReadOnlyDictionary<string, object?> variables) =>
            CreateRequest(variables);
    }
}
