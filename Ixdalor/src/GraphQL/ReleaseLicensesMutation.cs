/*
 * Sends the ReleaseLicenses GraphQL mutation for a workspace with a release intent and an
 * idempotency key, and reads back the quantity, assigned, invited and unassigned counts.
 * ReleaseLicensesMutationDocument holds the operation text, its hash and the Mutation kind as one
 * shared instance. ReleaseLicensesMutation looks up three input formatters at construction,
 * formats the arguments into a variable dictionary, combines it with the document into an
 * OperationRequest and gives it to the executor. With returns a new instance that has one more
 * action, and ExecuteAsync runs those actions on each new request.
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
    public class ReleaseLicensesMutationDocument
        : global::StrawberryShake.IDocument
    {
        private ReleaseLicensesMutationDocument()
        {
            // CreateRequest passes this hash value as the request id.
            Hash = new global::StrawberryShake.DocumentHash("md5Hash", "47171d4e4bee703552665f46ef9fe52c");
        }

        public global::StrawberryShake.DocumentHash Hash
        {
            get;
        }

        public global::StrawberryShake.OperationKind Kind { get; } = global::StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// Unlike AssignLicenses, the counts are selected directly on the release result rather
        /// than under a nested pool object; the three $ variable names must match the keys
        /// CreateRequest adds.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body =>
            "mutation ReleaseLicenses($workspaceId: UUID!, $intent: ReleaseLicensesIntent!, $idempotencyKey: String!) { licenses { __typename release(workspaceId: $workspaceId, intent: $intent, idempotencyKey: $idempotencyKey) { __typename quantity assigned invited unassigned } } }"u8;

        public override string ToString() => global::System.Text.Encoding.UTF8.GetString(Body);

        /// <summary>
        /// The constructor is private, so this is the one document object all requests share.
        /// </summary>
        public static ReleaseLicensesMutationDocument Instance { get; } = new ReleaseLicensesMutationDocument();
    }
}
namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class ReleaseLicensesMutation
        : IReleaseLicensesMutation, IOperationRequestFactory
    {
        private readonly IOperationExecutor<IReleaseLicensesResult> _operationExecutor;

        /// <summary>
        /// Immutable list of request actions; an empty list means the request goes out as
        /// CreateRequest built it.
        /// </summary>
        private readonly ImmutableArray<Action<OperationRequest>> _configure =
            ImmutableArray<Action<OperationRequest>>.Empty;

        private readonly IInputValueFormatter _uUIDFormatter;
        private readonly IInputValueFormatter _releaseLicensesIntentFormatter;
        private readonly IInputValueFormatter _stringFormatter;
        /// <summary>
        /// Formatters are resolved once by GraphQL type name for UUID, ReleaseLicensesIntent and
        /// String and reused for every request.
        /// </summary>
        public ReleaseLicensesMutation(
            IOperationExecutor<IReleaseLicensesResult> operationExecutor,
             ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ??
                throw new ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            _releaseLicensesIntentFormatter = serializerResolver.GetInputValueFormatter("ReleaseLicensesIntent");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
        }

        /// <summary>
        /// Only With calls this constructor, passing the formatters as string, intent, UUID; they
        /// share one type, so swapping arguments would compile and put a formatter in the wrong
        /// field.
        /// </summary>
        private ReleaseLicensesMutation(
            IOperationExecutor<IReleaseLicensesResult> operationExecutor,
            ImmutableArray<Action<OperationRequest>> configure
, IInputValueFormatter stringFormatter, IInputValueFormatter releaseLicensesIntentFormatter, IInputValueFormatter uUIDFormatter)

        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _stringFormatter = stringFormatter;
            _releaseLicensesIntentFormatter = releaseLicensesIntentFormatter;
            _uUIDFormatter = uUIDFormatter;
        }

        Type IOperationRequestFactory.ResultType => typeof(IReleaseLicensesResult);

        /// <summary>
        /// The new instance shares the executor and formatters and gets a new action array, so the
        /// original keeps its own configuration.
        /// </summary>
        public IReleaseLicensesMutation With(
            Action<OperationRequest> configure) =>
            new ReleaseLicensesMutation(
                _operationExecutor,
                _configure.Add(configure)
                , _stringFormatter, _releaseLicensesIntentFormatter, _uUIDFormatter
            );


        public IReleaseLicensesMutation WithRequestUri(Uri requestUri) =>
            With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);

        /// <summary>
        /// Adds an action that stores the HttpClient in ContextData; actions run in order, so the
        /// last one added wins for the same key.
        /// </summary>
        public IReleaseLicensesMutation WithHttpClient(HttpClient httpClient) =>
            With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);

        public async Task<IOperationResult<IReleaseLicensesResult>> ExecuteAsync(
            System.Guid workspaceId,
            global::Ixdalor.GraphQL.ReleaseLicensesIntent intent,
            string idempotencyKey,


            CancellationToken cancellationToken = default)
        {
            // The request is built, and its arguments null-checked, before the configure actions
            // edit it.
            var request = CreateRequest(workspaceId, intent, idempotencyKey);

            foreach (var configure in _configure)
            {
                configure(request);
            }

            // ConfigureAwait(false) avoids resuming on a captured synchronization context.
            return await _operationExecutor.ExecuteAsync(request, cancellationToken)
                .ConfigureAwait(false);
        }


        public IObservable<IOperationResult<IReleaseLicensesResult>> Watch(
            System.Guid workspaceId,
            global::Ixdalor.GraphQL.ReleaseLicensesIntent intent,
            string idempotencyKey,

            ExecutionStrategy? strategy = default)
        {
            var request = CreateRequest(workspaceId, intent, idempotencyKey);
            return _operationExecutor.Watch(request, strategy);
        }


        /// <summary>
        /// Arguments are formatted as workspaceId, intent, idempotencyKey, so with both intent and
        /// idempotencyKey null the exception reports the intent; Add would throw on a duplicate
        /// key, and the three keys are distinct.
        /// </summary>
        private OperationRequest CreateRequest(
        System.Guid workspaceId,
        global::Ixdalor.GraphQL.ReleaseLicensesIntent intent,
        string idempotencyKey)
        {
            // create variable dictionary
            var variableValues = new Dictionary<string, object?>();
            variableValues.Add("workspaceId", FormatWorkspaceId(workspaceId));
            variableValues.Add("intent", FormatIntent(intent));
            variableValues.Add("idempotencyKey", FormatIdempotencyKey(idempotencyKey));
            return CreateRequest(variableValues);
        }

        private OperationRequest CreateRequest(
            IReadOnlyDictionary<string, object?> variables)
        {
            return new OperationRequest(
                id: global::Ixdalor.GraphQL.ReleaseLicensesMutationDocument.Instance.Hash.Value,
                name: "ReleaseLicenses",
                document: global::Ixdalor.GraphQL.ReleaseLicensesMutationDocument.Instance,
                variables: variables);
        }

        private object? FormatWorkspaceId(System.Guid value)
        {
            // Serialize value
            return _uUIDFormatter.Format(value);

        }

        /// <summary>
        /// The intent object is null-checked and then formatted as a whole by the
        /// ReleaseLicensesIntent formatter.
        /// </summary>
        private object? FormatIntent(global::Ixdalor.GraphQL.ReleaseLicensesIntent value)
        {
            if (value is null)
            {
                throw new global::System.ArgumentNullException(nameof(value));
            }

            return _releaseLicensesIntentFormatter.Format(value);

        }

        /// <summary>
        /// A null key throws ArgumentNullException; otherwise the string is formatted as is.
        /// </summary>
        private object? FormatIdempotencyKey(string value)
        {
            if (value is null)
            {
                throw new global::System.ArgumentNullException(nameof(value));
            }

            return _stringFormatter.Format(value);

        }

        /// <summary>
        /// Builds a request from already formatted variables, skipping the null checks and the
        /// configure actions.
        /// </summary>
        OperationRequest IOperationRequestFactory.Create(
            IReadOnlyDictionary<string, object?> variables) =>
            CreateRequest(variables);
    }
}
