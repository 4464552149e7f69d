/*
 * Sends a mutation with one Guid variable, workspaceUserId, through an injected executor. The UUID
 * input formatter is looked up once from the serializer resolver in the public constructor and
 * carried unchanged into every instance that With creates, together with the grown list of
 * configure actions. Each ExecuteAsync or Watch call turns the Guid into a one-entry variables
 * dictionary through that formatter, wraps it in an OperationRequest tied to the shared document,
 * and passes it to the executor; ExecuteAsync first runs the stored actions in order.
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
    public class AckUnsubscribedMutation
        : IAckUnsubscribedMutation
        , IOperationRequestFactory
    {
        private readonly IOperationExecutor<IAckUnsubscribedResult> _operationExecutor;
        private readonly IInputValueFormatter _uUIDFormatter;
        private readonly ImmutableArray<Action<OperationRequest>> _configure = ImmutableArray<Action<OperationRequest>>.Empty;

        public AckUnsubscribedMutation(
            IOperationExecutor<IAckUnsubscribedResult> operationExecutor,
            ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ??
                throw new ArgumentNullException(nameof(operationExecutor));
            // Looked up by the scalar name "UUID". Because this runs once here rather than per
            // call, every request from this instance and from its With copies uses the same
            // formatter object.
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }
            
        private AckUnsubscribedMutation(
            IOperationExecutor<IAckUnsubscribedResult> operationExecutor,
            ImmutableArray<Action<OperationRequest>> configure, IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }
        
        Type IOperationRequestFactory.ResultType => typeof(IAckUnsubscribedResult);
        
        /// <summary>
        /// The copy keeps the executor and the formatter and gets a new action array, so the
        /// receiver keeps its own behaviour.
        /// </summary>
        public IAckUnsubscribedMutation With(Action<OperationRequest> configure) =>
            new AckUnsubscribedMutation(_operationExecutor, _configure.Add(configure), _uUIDFormatter);

        public IAckUnsubscribedMutation WithRequestUri(Uri requestUri) =>
            With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);

        public IAckUnsubscribedMutation WithHttpClient(System.Net.Http.HttpClient httpClient) =>
            With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        
        public async Task<IOperationResult<IAckUnsubscribedResult>> ExecuteAsync(
            global::System.Guid workspaceUserId, 
            CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(workspaceUserId);

            // Actions run after the variables are set, so an action can read or replace the
            // formatted workspaceUserId before the executor sees the request.
            foreach (Action<OperationRequest> configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(
                request,
                cancellationToken)
                    .ConfigureAwait(false);
        }

        public IObservable<IOperationResult<IAckUnsubscribedResult>> Watch(global::System.Guid workspaceUserId, ExecutionStrategy? strategy = null)
        {
            var request = CreateRequest(workspaceUserId);

            return _operationExecutor.Watch(request, strategy);
        }

        private OperationRequest CreateRequest(global::System.Guid workspaceUserId)
        {
            var variables = new Dictionary<string, object>();
            // The stored value is whatever the UUID formatter returns for the Guid, not the Guid
            // itself; the key is the same literal on every call.
            variables.Add("workspaceUserId", FormatWorkspaceUserId(workspaceUserId));
            return CreateRequest(
                variables: variables
                );
        }

        private OperationRequest CreateRequest(
            IReadOnlyDictionary<string, object>? variables)
        {
            return new OperationRequest(
                AckUnsubscribedMutationDocument.Instance.Hash.Value,
                "AckUnsubscribed",
                AckUnsubscribedMutationDocument.Instance,
                variables,
                null,
                RequestStrategy.Default);
        }
        /// <summary>
        /// Returns object because the formatter's Format does, which is what lets the value go
        /// straight into the Dictionary&lt;string, object&gt;.
        /// </summary>
        private object FormatWorkspaceUserId(global::System.Guid value) =>
            _uUIDFormatter.Format(value);

        /// <summary>
        /// Unlike the Guid path, a caller-supplied dictionary goes straight into the request as
        /// given, with no formatting applied.
        /// </summary>
        OperationRequest IOperationRequestFactory.Create(
            IReadOnlyDictionary<string, object> variables) =>
                CreateRequest(variables);
    }
}
