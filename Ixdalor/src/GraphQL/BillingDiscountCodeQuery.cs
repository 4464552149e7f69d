/*
 * Runs the BillingDiscountCode GraphQL query, which looks up a discount by its code string and
 * reads back its terms through the BillingDiscountFields fragment.
 * BillingDiscountCodeQueryDocument holds the operation text, hash and Query kind as one shared
 * instance. BillingDiscountCodeQuery formats the code with the String formatter, builds an
 * OperationRequest around the document and passes it to the executor. With returns a new instance
 * that adds a request action, and ExecuteAsync applies every stored action, in order, to each
 * request before sending it.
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
    public class BillingDiscountCodeQueryDocument
        : global::StrawberryShake.IDocument
    {
        private BillingDiscountCodeQueryDocument()
        {
            Hash = new global::StrawberryShake.DocumentHash("md5Hash", "2f2608bda9a0fdd9b831b31318547573");
        }

        public global::StrawberryShake.DocumentHash Hash
        {
            get;
        }

        public global::StrawberryShake.OperationKind Kind { get; } = global::StrawberryShake.OperationKind.Query;

        /// <summary>
        /// This text carries its own copy of BillingDiscountFields because the document spreads it
        /// and must define every fragment it uses; editing the fragment here does not change the
        /// copy in the charge preview document.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body =>
            "query BillingDiscountCode($code: String!) { billing { __typename discount(code: $code) { __typename ...BillingDiscountFields } } } fragment BillingDiscountFields on Discount { code percentOff amountOff { __typename amountCents currency } duration durationInMonths startedAt endsAt }"u8;

        public override string ToString() => global::System.Text.Encoding.UTF8.GetString(Body);

        /// <summary>
        /// Shared single instance; the private constructor keeps it the only one.
        /// </summary>
        public static BillingDiscountCodeQueryDocument Instance { get; } = new BillingDiscountCodeQueryDocument();
    }
}
namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class BillingDiscountCodeQuery
        : IBillingDiscountCodeQuery, IOperationRequestFactory
    {
        private readonly IOperationExecutor<IBillingDiscountCodeResult> _operationExecutor;

        private readonly ImmutableArray<Action<OperationRequest>> _configure =
            ImmutableArray<Action<OperationRequest>>.Empty;

        private readonly IInputValueFormatter _stringFormatter;
        /// <summary>
        /// Only the String formatter is needed, because code is the single variable.
        /// </summary>
        public BillingDiscountCodeQuery(
            IOperationExecutor<IBillingDiscountCodeResult> operationExecutor,
             ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ??
                throw new ArgumentNullException(nameof(operationExecutor));
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
        }

        /// <summary>
        /// Used by With to carry the executor and formatter over to the new instance without
        /// repeating the lookup.
        /// </summary>
        private BillingDiscountCodeQuery(
            IOperationExecutor<IBillingDiscountCodeResult> operationExecutor,
            ImmutableArray<Action<OperationRequest>> configure
, IInputValueFormatter stringFormatter)

        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _stringFormatter = stringFormatter;
        }

        Type IOperationRequestFactory.ResultType => typeof(IBillingDiscountCodeResult);

        /// <summary>
        /// Example: q.With(a) and q.With(b) are independent instances with actions [a] and [b]; q
        /// itself still has none.
        /// </summary>
        public IBillingDiscountCodeQuery With(
            Action<OperationRequest> configure) =>
            new BillingDiscountCodeQuery(
                _operationExecutor,
                _configure.Add(configure)
                , _stringFormatter
            );


        /// <summary>
        /// Adds an action that writes the Uri into each request's ContextData under this fixed key.
        /// </summary>
        public IBillingDiscountCodeQuery WithRequestUri(Uri requestUri) =>
            With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);

        public IBillingDiscountCodeQuery WithHttpClient(HttpClient httpClient) =>
            With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);

        public async Task<IOperationResult<IBillingDiscountCodeResult>> ExecuteAsync(
            string code,


            CancellationToken cancellationToken = default)
        {
            // A null code throws ArgumentNullException from FormatCode before any configure action
            // runs.
            var request = CreateRequest(code);

            foreach (var configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken)
                .ConfigureAwait(false);
        }


        public IObservable<IOperationResult<IBillingDiscountCodeResult>> Watch(
            string code,

            ExecutionStrategy? strategy = default)
        {
            var request = CreateRequest(code);
            return _operationExecutor.Watch(request, strategy);
        }


        /// <summary>
        /// The "code" key must match $code in the document text.
        /// </summary>
        private OperationRequest CreateRequest(
        string code)
        {
            // create variable dictionary
            var variableValues = new Dictionary<string, object?>();
            variableValues.Add("code", FormatCode(code));
            return CreateRequest(variableValues);
        }

        private OperationRequest CreateRequest(
            IReadOnlyDictionary<string, object?> variables)
        {
            return new OperationRequest(
                id: global::Ixdalor.GraphQL.BillingDiscountCodeQueryDocument.Instance.Hash.Value,
                name: "BillingDiscountCode",
                document: global::Ixdalor.GraphQL.BillingDiscountCodeQueryDocument.Instance,
                variables: variables);
        }

        /// <summary>
        /// Rejects null with ArgumentNullException; any non-null string, including an empty one, is
        /// passed on to the formatter.
        /// </summary>
        private object? FormatCode(string value)
        {
            if (value is null)
            {
                throw new global::System.ArgumentNullException(nameof(value));
            }

            return _stringFormatter.Format(value);

        }

        /// <summary>
        /// Builds a request straight from a prepared variable dictionary, bypassing FormatCode and
        /// the configure actions.
        /// </summary>
        OperationRequest IOperationRequestFactory.Create(
            IReadOnlyDictionary<string, object?> variables) =>
            CreateRequest(variables);
    }
}
