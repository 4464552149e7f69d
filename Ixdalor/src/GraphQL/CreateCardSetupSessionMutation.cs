/*
 * Builds and sends the CreateCardSetupSession mutation, whose only variable is a workspace Guid.
 * The constructor resolves the UUID formatter once. ExecuteAsync formats the Guid and wraps it in
 * an OperationRequest carrying CreateCardSetupSessionMutationDocument's hash and body. It then
 * applies the With actions in order and awaits the executor.
 */
namespace Ixdalor.GraphQL {
    using System;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Threading;
    using System.Threading.Tasks;
    using global::System.Runtime.CompilerServices;
    using global::StrawberryShake;
    using global::StrawberryShake.Serialization;
    using global::StrawberryShake.Transport;
    using global::StrawberryShake.Transport.WebSockets;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class CreateCardSetupSessionMutation : global::Ixdalor.GraphQL.ICreateCardSetupSessionMutation, global::StrawberryShake.IOperationRequestFactory
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ICreateCardSetupSessionResult> _operationExecutor;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
        /// <summary>
        /// Immutable list of request actions; With returns a new instance with one more entry,
        /// leaving this one as it was.
        /// </summary>
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public CreateCardSetupSessionMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ICreateCardSetupSessionResult> operationExecutor,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // A null executor throws here; a null serializerResolver instead throws
            // NullReferenceException at the lookup below.
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        /// <summary>
        /// Copy path for With, reusing the already resolved formatter rather than asking the
        /// resolver again.
        /// </summary>
        private CreateCardSetupSessionMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ICreateCardSetupSessionResult> operationExecutor,
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure,
            global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }

        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.ICreateCardSetupSessionResult);

        /// <summary>
        /// Example: m.WithRequestUri(u).WithHttpClient(c) yields an instance whose list holds the
        /// URI action, then the client action; m keeps an empty list.
        /// </summary>
        public global::Ixdalor.GraphQL.ICreateCardSetupSessionMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            return new CreateCardSetupSessionMutation(
                _operationExecutor,
                _configure.Add(configure),
                _uUIDFormatter
            );
        }

        /// <summary>
        /// Writes the URI, null included, under a fixed ContextData key. Actions run in insertion
        /// order, so a later action for the same key overwrites it.
        /// </summary>
        public global::Ixdalor.GraphQL.ICreateCardSetupSessionMutation WithRequestUri(global::System.Uri? requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        public global::Ixdalor.GraphQL.ICreateCardSetupSessionMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        /// <summary>
        /// The only argument is a Guid, so nothing here is null-checked. Failures come from the
        /// formatter or the executor and, since the method is async, surface through the returned
        /// Task.
        /// </summary>
        public async Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ICreateCardSetupSessionResult>> ExecuteAsync(
            System.Guid workspaceId, 
            CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(workspaceId);
            foreach (var local in _configure)
            {
                local(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns the executor's observable for a freshly built request; the strategy, null or
        /// not, is passed through unchanged.
        /// </summary>
        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ICreateCardSetupSessionResult>> Watch(
            System.Guid workspaceId, 
            global::StrawberryShake.ExecutionStrategy? strategy = null)
        {
            var request = CreateRequest(workspaceId);
            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            System.Guid workspaceId)
        {
            // The single key workspaceId is the variable name the request sends.
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            variables.Add("workspaceId", FormatWorkspaceId(workspaceId));
            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            // Request id, name and document all come from fixed values, so requests from this
            // class differ only in their variables.
            return new global::StrawberryShake.OperationRequest(
                id: global::Ixdalor.GraphQL.CreateCardSetupSessionMutationDocument.Instance.Hash.Value,
                name: "CreateCardSetupSession",
                document: global::Ixdalor.GraphQL.CreateCardSetupSessionMutationDocument.Instance,
                variables: variables);
        }

        private object? FormatWorkspaceId(global::System.Guid value) => _uUIDFormatter.Format(value);
        /// <summary>
        /// Lets a caller holding a raw variable dictionary get the same request shape; the values
        /// skip FormatWorkspaceId and are sent as given.
        /// </summary>
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create (
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables) => CreateRequest(variables);
    }
}
