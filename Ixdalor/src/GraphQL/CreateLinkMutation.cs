/*
 * Sends the CreateLink mutation, which takes one LinkCreateAttrs input object, through a
 * StrawberryShake operation executor. ExecuteAsync and Watch share CreateRequest. It null-checks
 * attrs, turns it into the "attrs" variable with the LinkCreateAttrs input formatter and pairs it
 * with CreateLinkMutationDocument.Instance. With and its URI and HttpClient shortcuts each return
 * a copy holding one more request action. ExecuteAsync applies those actions to each request just
 * before the executor sends it.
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
    /// Also serves as an IOperationRequestFactory. On that path the variables dictionary is used as
    /// given, without FormatAttrs, its null check or the configured actions.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class CreateLinkMutation
        : ICreateLinkMutation
        , global::StrawberryShake.IOperationRequestFactory
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ICreateLinkResult> _operationExecutor;
        /// <summary>
        /// Looked up once, by the input type name LinkCreateAttrs, in the public constructor and
        /// handed to every copy With makes.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _linkCreateAttrsFormatter;
        /// <summary>
        /// Initialized to Empty because the public constructor never assigns it. A default
        /// ImmutableArray would throw on the Add in With or the foreach in ExecuteAsync.
        /// </summary>
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public CreateLinkMutation(global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ICreateLinkResult> operationExecutor
            , global::StrawberryShake.Serialization.ISerializerResolver serializerResolver
)
        {
            // serializerResolver gets no such check, so a null resolver surfaces as
            // NullReferenceException at the lookup below.
            global::System.ArgumentNullException.ThrowIfNull(operationExecutor);
            _operationExecutor = operationExecutor;
            _linkCreateAttrsFormatter = serializerResolver.GetInputValueFormatter("LinkCreateAttrs");
        }

        /// <summary>
        /// Copy constructor used by With. All of its arguments come from an existing, already
        /// checked instance.
        /// </summary>
        private CreateLinkMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ICreateLinkResult> operationExecutor
            , global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure
            , global::StrawberryShake.Serialization.IInputValueFormatter linkCreateAttrsFormatter
)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _linkCreateAttrsFormatter = linkCreateAttrsFormatter;
        }

        /// <inheritdoc />
        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.ICreateLinkResult);

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.ICreateLinkMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            // The original keeps its own list because ImmutableArray.Add returns a new array. For
            // example, m2 = m.With(a) leaves m with 0 actions and gives m2 one.
            return new CreateLinkMutation(
                _operationExecutor,
                _configure.Add(configure),
                _linkCreateAttrsFormatter);
        }

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.ICreateLinkMutation WithRequestUri(global::System.Uri requestUri)
        {
            // When actions write the same ContextData key, the later one wins, so
            // WithRequestUri(u1).WithRequestUri(u2) ends with u2 in the request.
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.ICreateLinkMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            // Sets the HttpClient entry in ContextData, affecting only requests from this copy and
            // copies made from it.
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }
        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ICreateLinkResult>> ExecuteAsync(
            global::Ixdalor.GraphQL.LinkCreateAttrs attrs
            , global::System.Threading.CancellationToken cancellationToken = default)
        {
            // A null attrs throws ArgumentNullException inside FormatAttrs. Since this method is
            // async, the exception is delivered through the returned Task.
            var request = CreateRequest(attrs);
            foreach (var interceptor in _configure)
            {
                // Each action may change the request, including its ContextData, before it is
                // sent.
                interceptor(request);
            }

            // The cancellation token goes straight to the executor, and ConfigureAwait(false)
            // avoids resuming on the caller's context.
            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }
        /// <inheritdoc />
        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ICreateLinkResult>> Watch(
            global::Ixdalor.GraphQL.LinkCreateAttrs attrs
            , global::StrawberryShake.ExecutionStrategy? strategy = default)
        {
            // The request reaches Watch without the actions added by With. A null attrs throws at
            // once here because this method is not async.
            var request = CreateRequest(attrs);
            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::Ixdalor.GraphQL.LinkCreateAttrs attrs)
        {
            // The key "attrs" has to match $attrs in the document text.
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>
            {
                { "attrs", FormatAttrs(attrs) }
            };
            return CreateRequest(variables);
        }
        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            // Identifies the request by the document hash value and the fixed name CreateLink. No
            // files are attached.
            return new global::StrawberryShake.OperationRequest(
                id: global::Ixdalor.GraphQL.CreateLinkMutationDocument.Instance.Hash.Value,
                name: "CreateLink",
                document: global::Ixdalor.GraphQL.CreateLinkMutationDocument.Instance,
                variables: variables,
                files: null,
                strategy: global::StrawberryShake.RequestStrategy.Default);
        }

        /// <summary>
        /// The attrs field
        /// </summary>
        private object? FormatAttrs(
            global::Ixdalor.GraphQL.LinkCreateAttrs value)
        {
            // Rejecting null here keeps a null out of the non-null LinkCreateAttrs! variable the
            // document declares.
            global::System.ArgumentNullException.ThrowIfNull(value);

            // The formatter converts the object into the value stored in the variables dictionary.
            return _linkCreateAttrsFormatter.Format(
                runtimeValue: value);
        }

        /// <inheritdoc />
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables) => CreateRequest(variables);
    }
}
