/*
 * Sends the AssignLicenses GraphQL mutation, which takes a workspace id, a price id and a list of
 * assignment targets, and reads back the license pool counts. AssignLicensesMutationDocument holds
 * the operation text, its hash and its kind as one shared instance. AssignLicensesMutation turns
 * the typed arguments into formatted variables, wraps them with that document in an
 * OperationRequest and hands the request to the injected executor. Configuration is immutable:
 * With returns a new object that carries one more request action, and ExecuteAsync runs those
 * actions on each request it builds before executing it.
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
    public class AssignLicensesMutationDocument
        : global::StrawberryShake.IDocument
    {
        private AssignLicensesMutationDocument()
        {
            // The hash pairs the algorithm name with a fixed value, and CreateRequest sends
            // Hash.Value as the request id.
            Hash = new global::StrawberryShake.DocumentHash("md5Hash", "0c5e9d0f52bf473e106766348e078c40");
        }

        public global::StrawberryShake.DocumentHash Hash
        {
            get;
        }

        public global::StrawberryShake.OperationKind Kind { get; } = global::StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// The u8 literal keeps the operation text as UTF-8 bytes, so nothing is encoded per
        /// request; the variable names declared here must match the keys CreateRequest adds.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body =>
            "mutation AssignLicenses($workspaceId: UUID!, $priceId: String!, $targets: [AssignTarget!]!) { licenses { __typename assign(workspaceId: $workspaceId, priceId: $priceId, targets: $targets) { __typename pool { __typename quantity assigned invited unassigned } } } }"u8;

        public override string ToString() => global::System.Text.Encoding.UTF8.GetString(Body);

        /// <summary>
        /// The constructor is private, so every request built below refers to this one object.
        /// </summary>
        public static AssignLicensesMutationDocument Instance { get; } = new AssignLicensesMutationDocument();
    }
}
namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class AssignLicensesMutation
        : IAssignLicensesMutation, IOperationRequestFactory
    {
        private readonly IOperationExecutor<IAssignLicensesResult> _operationExecutor;

        /// <summary>
        /// Never changed in place: With builds a new array, so a configured copy leaves the
        /// instance it came from unchanged.
        /// </summary>
        private readonly ImmutableArray<Action<OperationRequest>> _configure =
            ImmutableArray<Action<OperationRequest>>.Empty;

        private readonly IInputValueFormatter _uUIDFormatter;
        private readonly IInputValueFormatter _stringFormatter;
        private readonly IInputValueFormatter _assignTargetFormatter;
        /// <summary>
        /// Looks up one formatter for each GraphQL input type the operation uses, once, and reuses
        /// them for every request; the resolver has no null check, so a null resolver fails here
        /// with NullReferenceException.
        /// </summary>
        public AssignLicensesMutation(
            IOperationExecutor<IAssignLicensesResult> operationExecutor,
             ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ??
                throw new ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
            _assignTargetFormatter = serializerResolver.GetInputValueFormatter("AssignTarget");
        }

        /// <summary>
        /// Only With calls this constructor, to copy state. Its parameter order differs from the
        /// field order, and all three formatters share one type, so With must pass them in exactly
        /// this order or a formatter lands in the wrong field.
        /// </summary>
        private AssignLicensesMutation(
            IOperationExecutor<IAssignLicensesResult> operationExecutor,
            ImmutableArray<Action<OperationRequest>> configure
, IInputValueFormatter stringFormatter, IInputValueFormatter assignTargetFormatter, IInputValueFormatter uUIDFormatter)

        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _stringFormatter = stringFormatter;
            _assignTargetFormatter = assignTargetFormatter;
            _uUIDFormatter = uUIDFormatter;
        }

        Type IOperationRequestFactory.ResultType => typeof(IAssignLicensesResult);

        /// <summary>
        /// Example: m.With(a).With(b) yields a third instance whose actions are [a, b], while m and
        /// m.With(a) keep their own lists.
        /// </summary>
        public IAssignLicensesMutation With(
            Action<OperationRequest> configure) =>
            new AssignLicensesMutation(
                _operationExecutor,
                _configure.Add(configure)
                , _stringFormatter, _assignTargetFormatter, _uUIDFormatter
            );


        /// <summary>
        /// Each call appends another action, and the actions run in order, so after
        /// WithRequestUri(x).WithRequestUri(y) the request ends up with y.
        /// </summary>
        public IAssignLicensesMutation WithRequestUri(Uri requestUri) =>
            With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);

        public IAssignLicensesMutation WithHttpClient(HttpClient httpClient) =>
            With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);

        public async Task<IOperationResult<IAssignLicensesResult>> ExecuteAsync(
            System.Guid workspaceId,
            string priceId,
            IReadOnlyList<AssignTarget> targets,


            CancellationToken cancellationToken = default)
        {
            // The request is built first so that the configure actions, such as the ContextData
            // writers above, can edit it before the executor sees it.
            var request = CreateRequest(workspaceId, priceId, targets);

            foreach (var configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken)
                .ConfigureAwait(false);
        }


        public IObservable<IOperationResult<IAssignLicensesResult>> Watch(
            System.Guid workspaceId,
            string priceId,
            IReadOnlyList<AssignTarget> targets,

            ExecutionStrategy? strategy = default)
        {
            var request = CreateRequest(workspaceId, priceId, targets);
            return _operationExecutor.Watch(request, strategy);
        }


        /// <summary>
        /// Variables are formatted in argument order, so a null priceId throws before targets is
        /// checked. Add would throw on a repeated key, and the three keys here are distinct.
        /// </summary>
        private OperationRequest CreateRequest(
        System.Guid workspaceId,
        string priceId,
        IReadOnlyList<AssignTarget> targets)
        {
            // create variable dictionary
            var variableValues = new Dictionary<string, object?>();
            variableValues.Add("workspaceId", FormatWorkspaceId(workspaceId));
            variableValues.Add("priceId", FormatPriceId(priceId));
            variableValues.Add("targets", FormatTargets(targets));
            return CreateRequest(variableValues);
        }

        private OperationRequest CreateRequest(
            IReadOnlyDictionary<string, object?> variables)
        {
            return new OperationRequest(
                id: global::Ixdalor.GraphQL.AssignLicensesMutationDocument.Instance.Hash.Value,
                name: "AssignLicenses",
                document: global::Ixdalor.GraphQL.AssignLicensesMutationDocument.Instance,
                variables: variables);
        }

        /// <summary>
        /// Guid is a value type, so unlike the other arguments this one needs no null check.
        /// </summary>
        private object? FormatWorkspaceId(System.Guid value)
        {
            // Serialize value
            return _uUIDFormatter.Format(value);

        }

        private object? FormatPriceId(string value)
        {
            if (value is null)
            {
                throw new global::System.ArgumentNullException(nameof(value));
            }

            return _stringFormatter.Format(value);

        }

        /// <summary>
        /// Formats each target in list order into a new List. An empty list yields an empty list. A
        /// null list or a null element throws ArgumentNullException, and the element case uses the
        /// parameter name "value_elm".
        /// </summary>
        private object? FormatTargets(IReadOnlyList<AssignTarget> value)
        {
            if (value is null)
            {
                throw new global::System.ArgumentNullException(nameof(value));
            }

            var list = new global::System.Collections.Generic.List<object?>();

            foreach (var element in value)
            {
                if (element is null)
                {
                    throw new global::System.ArgumentNullException("value_elm");
                }

                list.Add(_assignTargetFormatter.Format(element));
            }

            return list;
        }


        /// <summary>
        /// Builds a request from variables that are already formatted, skipping the Format methods
        /// and the configure actions.
        /// </summary>
        OperationRequest IOperationRequestFactory.Create(
            IReadOnlyDictionary<string, object?> variables) =>
            CreateRequest(variables);
    }
}
