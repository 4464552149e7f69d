/*
 * Sends a mutation that takes no variables through an injected operation executor, and lets
 * callers stack request tweaks before sending. Each With call returns a fresh instance whose
 * action list is the old list plus one, so an instance can be shared and extended without changing
 * it. ExecuteAsync builds a new OperationRequest from the shared document singleton, runs the
 * stored actions on it in the order they were added, then hands it to the executor; Watch builds
 * the same request and returns the executor's observable.
 */
#pragma warning disable CS1591

namespace Ixdalor.GraphQL
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using StrawberryShake;
    using StrawberryShake.Transport;
    using StrawberryShake.Transport.Http;
    using StrawberryShake.Serialization;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class AcceptPoliciesMutation
        : IAcceptPoliciesMutation
        , IOperationRequestFactory
    {
        private readonly IOperationExecutor<IAcceptPoliciesResult> _operationExecutor;
        /// <summary>
        /// Starts empty; only With grows it, and only by producing a new array that is held by a
        /// new instance.
        /// </summary>
        private readonly ImmutableArray<Action<OperationRequest>> _configure = ImmutableArray<Action<OperationRequest>>.Empty;

        public AcceptPoliciesMutation(
            IOperationExecutor<IAcceptPoliciesResult> operationExecutor)
        {
            // The public constructor rejects a null executor here; the private one skips the check
            // because it only receives the executor of an instance that already passed it.
            _operationExecutor = operationExecutor ??
                throw new ArgumentNullException(nameof(operationExecutor));
        }
            
        private AcceptPoliciesMutation(
            IOperationExecutor<IAcceptPoliciesResult> operationExecutor,
            ImmutableArray<Action<OperationRequest>> configure)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
        }
        
        Type IOperationRequestFactory.ResultType => typeof(IAcceptPoliciesResult);
        
        /// <summary>
        /// Chaining order matters: for WithRequestUri(a).WithRequestUri(b) both actions run and b's
        /// runs last, so the request ends up holding b under that context key.
        /// </summary>
        public IAcceptPoliciesMutation With(Action<OperationRequest> configure) =>
            new AcceptPoliciesMutation(_operationExecutor, _configure.Add(configure));

        public IAcceptPoliciesMutation WithRequestUri(Uri requestUri) =>
            With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);

        public IAcceptPoliciesMutation WithHttpClient(System.Net.Http.HttpClient httpClient) =>
            With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        
        public async Task<IOperationResult<IAcceptPoliciesResult>> ExecuteAsync(
            CancellationToken cancellationToken = default)
        {
            // A new request per call means the actions below write only into this request's
            // ContextData, never into one built by another call.
            var request = CreateRequest();

            foreach (Action<OperationRequest> configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(
                request,
                cancellationToken)
                    .ConfigureAwait(false);
        }

        public IObservable<IOperationResult<IAcceptPoliciesResult>> Watch(ExecutionStrategy? strategy = null)
        {
            var request = CreateRequest();

            return _operationExecutor.Watch(request, strategy);
        }

        private OperationRequest CreateRequest()
        {
            return CreateRequest(
                variables: null
                );
        }

        private OperationRequest CreateRequest(
            IReadOnlyDictionary<string, object>? variables)
        {
            // The document's hash value is passed as the request identifier, alongside the
            // operation name, the shared document singleton and the default request strategy.
            return new OperationRequest(
                AcceptPoliciesMutationDocument.Instance.Hash.Value,
                "AcceptPolicies",
                AcceptPoliciesMutationDocument.Instance,
                variables,
                null,
                RequestStrategy.Default);
        }
        
        /// <summary>
        /// The variables argument is ignored because this operation takes none; the request is
        /// built the same way as in ExecuteAsync, without the configure actions.
        /// </summary>
        OperationRequest IOperationRequestFactory.Create(
            IReadOnlyDictionary<string, object> variables) =>
                CreateRequest();
    }
}
