/*
 * Sends the InviteUsersToFolder mutation with a single BulkInviteUsersParams input through a
 * StrawberryShake operation executor. The constructor resolves the formatter for the
 * BulkInviteUsersParams input type once. Each request converts the caller's object with it and
 * stores the result under the variable "params". With, WithRequestUri and WithHttpClient return
 * new mutation objects that share the executor and the formatter but hold one more configuration
 * action. ExecuteAsync applies those actions in order before awaiting the result, and Watch hands
 * a request built the same way to the executor's observable.
 */
#pragma warning disable CS1591

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class InviteUsersToFolderMutation
        : global::Ixdalor.GraphQL.IInviteUsersToFolderMutation
        , global::StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// Sends the mutation and maps the response to IInviteUsersToFolderResult. It is shared by
        /// every copy made with With.
        /// </summary>
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IInviteUsersToFolderResult> _operationExecutor;
        /// <summary>
        /// Turns a BulkInviteUsersParams object into the value sent for $params. It is resolved
        /// once and reused by every copy.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _bulkInviteUsersParamsFormatter;
        /// <summary>
        /// Holds the immutable list of configuration actions, which starts empty. With appends to a
        /// copy, never to this array.
        /// </summary>
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure =
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public InviteUsersToFolderMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IInviteUsersToFolderResult> operationExecutor,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // Rejects a null executor. The private constructor skips this check because it only
            // receives the executor of an instance already built here.
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
            // The formatter is fetched by the input type's schema name, "BulkInviteUsersParams".
            _bulkInviteUsersParamsFormatter = serializerResolver.GetInputValueFormatter("BulkInviteUsersParams");
        }

        private InviteUsersToFolderMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IInviteUsersToFolderResult> operationExecutor,
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure,
            global::StrawberryShake.Serialization.IInputValueFormatter bulkInviteUsersParamsFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _bulkInviteUsersParamsFormatter = bulkInviteUsersParamsFormatter;
        }

        /// <inheritdoc />
        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.IInviteUsersToFolderResult);

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.IInviteUsersToFolderMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            // The new instance keeps the executor and the formatter and adds one action. Example:
            // m.With(a) holds [a], while m holds none.
            return new global::Ixdalor.GraphQL.InviteUsersToFolderMutation(_operationExecutor, _configure.Add(configure), _bulkInviteUsersParamsFormatter);
        }

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.IInviteUsersToFolderMutation WithRequestUri(global::System.Uri requestUri)
        {
            // Sets the HTTP transport's request URI in ContextData. If several are set, the last
            // one applied wins.
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.IInviteUsersToFolderMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            // Sets the HttpClient in ContextData under the transport key. A later call overwrites
            // an earlier one.
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IInviteUsersToFolderResult>> ExecuteAsync(
            global::Ixdalor.GraphQL.BulkInviteUsersParams @params,
            global::System.Threading.CancellationToken cancellationToken = default)
        {
            // A null @params throws from FormatParams at this point, before any action runs or
            // anything is sent.
            var request = CreateRequest(@params);

            // Actions run in insertion order on the fresh request.
            foreach (var configure in _configure)
            {
                configure(request);
            }

            // The continuation does not resume on the caller's synchronization context.
            return
                await _operationExecutor.ExecuteAsync(request, cancellationToken)
                    .ConfigureAwait(false);
        }

        /// <inheritdoc />
        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IInviteUsersToFolderResult>> Watch(
            global::Ixdalor.GraphQL.BulkInviteUsersParams @params,
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default)
        {
            // Watch also formats @params immediately, so a null argument throws here rather than
            // when the observable is subscribed.
            var request =
                CreateRequest(@params);

            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::Ixdalor.GraphQL.BulkInviteUsersParams @params)
        {
            // The key "params" matches the $params variable in the mutation body, and the two must
            // stay in step.
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            variables.Add("params", FormatParams(
                @params));
            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object>? variables)
        {
            // The id comes from the document hash and the name matches the mutation's operation
            // name.
            return
                new global::StrawberryShake.OperationRequest(
                    id: global::Ixdalor.GraphQL.InviteUsersToFolderMutationDocument.Instance.Hash.Value,
                    name: "InviteUsersToFolder",
                    document: global::Ixdalor.GraphQL.InviteUsersToFolderMutationDocument.Instance,
                    variables: variables,
                    files: null,
                    strategy: global::StrawberryShake.RequestStrategy.Default);
        }

        /// <summary>
        /// Null is rejected before formatting. The exception reports the parameter name "value",
        /// not "params", because nameof refers to this method's own parameter.
        /// </summary>
        private object? FormatParams(
            global::Ixdalor.GraphQL.BulkInviteUsersParams value)
        {
            if(value is null)
            {
                throw new global::System.ArgumentNullException(nameof(value));
            }
            return _bulkInviteUsersParamsFormatter.Format(value);
        }

        /// <summary>
        /// The dictionary is used as given. It is not run through FormatParams, so any null check
        /// or formatting must already have been done.
        /// </summary>
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object> variables)
        {
            return CreateRequest(variables);
        }
    }
}
#pragma warning restore
