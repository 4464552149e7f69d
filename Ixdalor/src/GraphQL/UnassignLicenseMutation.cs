/*
 * Sends the UnassignLicense GraphQL mutation for a single assignment id. Each request uses the
 * shared UnassignLicenseMutationDocument instance as its document, and that instance's hash value
 * as its id. The only argument is a Guid, so the argument path has no null checks: the id goes
 * straight through the UUID formatter into the variable dictionary. With returns a new instance
 * that has one more request action, and ExecuteAsync applies the stored actions in order to each
 * request before executing it.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using StrawberryShake;
using StrawberryShake.Transport.Http;
using StrawberryShake.Serialization;
using Ixdalor.GraphQL;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class UnassignLicenseMutation
        : IUnassignLicenseMutation, IOperationRequestFactory
    {
        private readonly IOperationExecutor<IUnassignLicenseResult> _operationExecutor;

        private readonly ImmutableArray<Action<OperationRequest>> _configure =
            ImmutableArray<Action<OperationRequest>>.Empty;

        private readonly IInputValueFormatter _uUIDFormatter;
        public UnassignLicenseMutation(
            IOperationExecutor<IUnassignLicenseResult> operationExecutor,
             ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ??
                throw new ArgumentNullException(nameof(operationExecutor));
            // The UUID formatter is the only one needed and is resolved once; the resolver has no
            // null check.
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        /// <summary>
        /// Only With calls this constructor, to copy the executor and formatter while supplying the
        /// extended action list.
        /// </summary>
        private UnassignLicenseMutation(
            IOperationExecutor<IUnassignLicenseResult> operationExecutor,
            ImmutableArray<Action<OperationRequest>> configure
, IInputValueFormatter uUIDFormatter)

        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }

        Type IOperationRequestFactory.ResultType => typeof(IUnassignLicenseResult);

        /// <summary>
        /// Example: u.With(a).With(b) runs a and then b on every request from that instance, while
        /// u runs neither.
        /// </summary>
        public IUnassignLicenseMutation With(
            Action<OperationRequest> configure) =>
            new UnassignLicenseMutation(
                _operationExecutor,
                _configure.Add(configure)
                , _uUIDFormatter
            );


        /// <summary>
        /// Adds an action that writes the Uri into the request's ContextData under the fixed HTTP
        /// connection key.
        /// </summary>
        public IUnassignLicenseMutation WithRequestUri(Uri requestUri) =>
            With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);

        public IUnassignLicenseMutation WithHttpClient(HttpClient httpClient) =>
            With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);

        public async Task<IOperationResult<IUnassignLicenseResult>> ExecuteAsync(
            System.Guid assignmentId,


            CancellationToken cancellationToken = default)
        {
            // The request is built first, then the configure actions run on it in the order they
            // were added.
            var request = CreateRequest(assignmentId);

            foreach (var configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken)
                .ConfigureAwait(false);
        }


        public IObservable<IOperationResult<IUnassignLicenseResult>> Watch(
            System.Guid assignmentId,

            ExecutionStrategy? strategy = default)
        {
            var request = CreateRequest(assignmentId);
            return _operationExecutor.Watch(request, strategy);
        }


        /// <summary>
        /// The "assignmentId" key must match the variable name in the UnassignLicense document.
        /// </summary>
        private OperationRequest CreateRequest(
        System.Guid assignmentId)
        {
            // create variable dictionary
            var variableValues = new Dictionary<string, object?>();
            variableValues.Add("assignmentId", FormatAssignmentId(assignmentId));
            return CreateRequest(variableValues);
        }

        private OperationRequest CreateRequest(
            IReadOnlyDictionary<string, object?> variables)
        {
            // The id and the document both come from the shared document instance, so every
            // request carries the same hash.
            return new OperationRequest(
                id: UnassignLicenseMutationDocument.Instance.Hash.Value,
                name: "UnassignLicense",
                document: UnassignLicenseMutationDocument.Instance,
                variables: variables);
        }

        /// <summary>
        /// Guid is a value type, so no null check is needed before formatting.
        /// </summary>
        private object? FormatAssignmentId(System.Guid value)
        {
            // Serialize value
            return _uUIDFormatter.Format(value);

        }

        /// <summary>
        /// Builds a request from an already formatted variable dictionary, without the configure
        /// actions.
        /// </summary>
        OperationRequest IOperationRequestFactory.Create(
            IReadOnlyDictionary<string, object?> variables) =>
            CreateRequest(variables);
    }
}
