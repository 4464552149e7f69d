/*
 * Sends the CreateTransferJob mutation, which takes one JobCreateAttrs input object, through a
 * StrawberryShake operation executor. ExecuteAsync and Watch both call CreateRequest. It
 * null-checks attrs, formats it with the JobCreateAttrs input formatter as the "attrs" variable
 * and attaches CreateTransferJobMutationDocument.Instance. With, WithRequestUri and WithHttpClient
 * return copies that hold one more request action. ExecuteAsync runs every collected action on the
 * request just before the executor sends it.
 */
#nullable enable

using System;
using StrawberryShake.Transport.Http;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using StrawberryShake;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Also implements IOperationRequestFactory. That route takes a finished variables dictionary
    /// and uses it as given, bypassing FormatAttrs, its null check and the configured actions.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class CreateTransferJobMutation
        : ICreateTransferJobMutation
        , global::StrawberryShake.IOperationRequestFactory
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ICreateTransferJobResult> _operationExecutor;
        /// <summary>
        /// Resolved once, by the input type name JobCreateAttrs, in the public constructor and
        /// reused by every copy With creates.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _jobCreateAttrsFormatter;
        /// <summary>
        /// Initialized to Empty because the public constructor never assigns it. A default
        /// ImmutableArray would throw on Add or on enumeration.
        /// </summary>
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public CreateTransferJobMutation(global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ICreateTransferJobResult> operationExecutor
            , global::StrawberryShake.Serialization.ISerializerResolver serializerResolver
)
        {
            // serializerResolver is not checked, so a null resolver fails with
            // NullReferenceException at the lookup two lines down.
            global::System.ArgumentNullException.ThrowIfNull(operationExecutor);
            _operationExecutor = operationExecutor;
            _jobCreateAttrsFormatter = serializerResolver.GetInputValueFormatter("JobCreateAttrs");
        }

        /// <summary>
        /// Copy constructor for With. Its arguments always come from an instance that was already
        /// constructed.
        /// </summary>
        private CreateTransferJobMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ICreateTransferJobResult> operationExecutor
            , global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure
            , global::StrawberryShake.Serialization.IInputValueFormatter jobCreateAttrsFormatter
)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _jobCreateAttrsFormatter = jobCreateAttrsFormatter;
        }

        /// <inheritdoc />
        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.ICreateTransferJobResult);

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.ICreateTransferJobMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            // ImmutableArray.Add leaves the receiver's list intact. For example, j.With(a) gives a
            // copy with one action while j still has none.
            return new CreateTransferJobMutation(
                _operationExecutor,
                _configure.Add(configure),
                _jobCreateAttrsFormatter);
        }

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.ICreateTransferJobMutation WithRequestUri(global::System.Uri requestUri)
        {
            // Writes the URI into ContextData under the HTTP connection key. When it is set
            // repeatedly, the last action added wins.
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.ICreateTransferJobMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            // Writes the HttpClient into ContextData, affecting only requests from this copy and
            // copies made from it.
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ICreateTransferJobResult>> ExecuteAsync(
            global::Ixdalor.GraphQL.JobCreateAttrs attrs
            , global::System.Threading.CancellationToken cancellationToken = default)
        {
            // A null attrs raises ArgumentNullException in FormatAttrs. Because this method is
            // async, the exception arrives through the returned Task, not at the call.
            var request = CreateRequest(attrs);
            foreach (var interceptor in _configure)
            {
                // Actions run in insertion order and modify the same request instance.
                interceptor(request);
            }

            // Passes the token on and resumes without the caller's synchronization context.
            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }
        /// <inheritdoc />
        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ICreateTransferJobResult>> Watch(
            global::Ixdalor.GraphQL.JobCreateAttrs attrs
            , global::StrawberryShake.ExecutionStrategy? strategy = default)
        {
            // Watch receives the request without the actions added by With. A null attrs throws
            // immediately because this method is not async.
            var request = CreateRequest(attrs);
            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::Ixdalor.GraphQL.JobCreateAttrs attrs)
        {
            // The key "attrs" must match $attrs in the document text.
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>
            {
                { "attrs", FormatAttrs(attrs) }
            };
            return CreateRequest(variables);
        }
        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            // The hash value of the document becomes the request id and the name is fixed. files
            // is null, so nothing is uploaded with the request.
            return new global::StrawberryShake.OperationRequest(
                id: global::Ixdalor.GraphQL.CreateTransferJobMutationDocument.Instance.Hash.Value,
                name: "CreateTransferJob",
                document: global::Ixdalor.GraphQL.CreateTransferJobMutationDocument.Instance,
                variables: variables,
                files: null,
                strategy: global::StrawberryShake.RequestStrategy.Default);
        }

        /// <summary>
        /// The attrs field
        /// </summary>
        private object? FormatAttrs(
            global::Ixdalor.GraphQL.JobCreateAttrs value)
        {
            // Keeps a null out of the non-null JobCreateAttrs! variable declared by the document.
            global::System.ArgumentNullException.ThrowIfNull(value);

            // The formatter produces the value stored under "attrs" in the variables dictionary.
            return _jobCreateAttrsFormatter.Format(
                runtimeValue: value);
        }

        /// <inheritdoc />
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables) => CreateRequest(variables);
    }
}
