/*
 * Sends the CreateUploadLink GraphQL mutation, which takes one UploadLinkCreateAttrs input,
 * through an injected operation executor. The public constructor resolves the input formatter
 * once. With and its two helpers never change the current object: each returns a new instance that
 * shares the executor and formatter and holds a longer immutable list of request actions.
 * ExecuteAsync formats the attrs into a variables map, builds a request around the shared
 * document, runs the stored actions in the order they were added, then awaits the executor.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.Immutable;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport.Http;

namespace Ixdalor.GraphQL
{

    /// <summary>
    /// CreateUploadLink<br />
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class CreateUploadLinkMutation
        : ICreateUploadLinkMutation
        , IOperationRequestFactory
    {
        private readonly IOperationExecutor<ICreateUploadLinkResult> _operationExecutor;
        private readonly IInputValueFormatter _uploadLinkCreateAttrsFormatter;
        /// <summary>
        /// Starts empty. Each With call produces a new array with one extra action and leaves this
        /// instance's array as it was, so earlier copies keep their own settings.
        /// </summary>
        private readonly ImmutableArray<Action<OperationRequest>> _configure =
            [];

        public CreateUploadLinkMutation

        (
            IOperationExecutor<ICreateUploadLinkResult> operationExecutor

            , ISerializerResolver serializerResolver
        )
        {
            // A null executor fails here, at construction, instead of later on the first execute.
            _operationExecutor = operationExecutor ??
                throw new ArgumentNullException(nameof(operationExecutor));


            // The formatter is looked up by the GraphQL type name "UploadLinkCreateAttrs" once,
            // then reused for every request this instance and its copies build.
            _uploadLinkCreateAttrsFormatter = serializerResolver.GetInputValueFormatter("UploadLinkCreateAttrs");
        }

        /// <summary>
        /// Used only by With. It skips the null check and the resolver lookup because every value
        /// comes from an instance that has already been built.
        /// </summary>
        private CreateUploadLinkMutation
        (
            IOperationExecutor<ICreateUploadLinkResult> operationExecutor

            , ImmutableArray<Action<OperationRequest>> configure

            , IInputValueFormatter uploadLinkCreateAttrsFormatter
        )
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uploadLinkCreateAttrsFormatter = uploadLinkCreateAttrsFormatter;
        }

        Type IOperationRequestFactory.ResultType => typeof(ICreateUploadLinkResult);

        /// <summary>
        /// For example, calling WithRequestUri and then WithHttpClient gives an instance holding
        /// two actions, and ExecuteAsync runs them in that order.
        /// </summary>
        public ICreateUploadLinkMutation With(Action<OperationRequest> configure)
        {
            return new CreateUploadLinkMutation(
                _operationExecutor,
                _configure.Add(configure),
                _uploadLinkCreateAttrsFormatter);
        }

        public ICreateUploadLinkMutation WithRequestUri(Uri requestUri)
        {
            return With((r) => r.ContextData[HttpContextData.RequestUri] = requestUri);
        }

        public ICreateUploadLinkMutation WithHttpClient(HttpClient httpClient)
        {
            return With((r) => r.ContextData[HttpContextData.HttpClient] = httpClient);
        }

        public async Task<IOperationResult<ICreateUploadLinkResult>> ExecuteAsync
        (
            UploadLinkCreateAttrs attrs

            , CancellationToken cancellationToken = default
        )
        {
            var request = CreateRequest(
                attrs);

            // The actions run after the request exists, so they can overwrite its context data.
            // When two actions set the same key, the later one wins.
            foreach (var configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(
                request,
                cancellationToken)
                .ConfigureAwait(false);
        }

        public IObservable<IOperationResult<ICreateUploadLinkResult>> Watch
        (
            UploadLinkCreateAttrs attrs

            , ExecutionStrategy? strategy = null
        )
        {
            var request = CreateRequest(
                attrs);

            return _operationExecutor.Watch(request, strategy);
        }

        private OperationRequest CreateRequest
        (
            UploadLinkCreateAttrs attrs

        )
        {
            var variables = new Dictionary<string, object?>();

            // The key "attrs" is the variable name sent with the request. FormatAttrs throws on a
            // null value, so nothing reaches the executor in that case.
            variables.Add("attrs", FormatAttrs(attrs));

            return CreateRequest(variables);
        }

        /// <summary>
        /// The document hash serves as the request id, and the document is a single shared
        /// instance. As a result, every request from this class carries the same id, name and
        /// document and differs only in its variables.
        /// </summary>
        private OperationRequest CreateRequest(IReadOnlyDictionary<string, object?> variables)
            => new OperationRequest(
                id: CreateUploadLinkMutationDocument.Instance.Hash.Value,
                name: "CreateUploadLink",
                document: CreateUploadLinkMutationDocument.Instance,
                variables: variables);

        /// <summary>
        /// The explicit null test works because UploadLinkCreateAttrs is a reference type. Without
        /// it, a null would be handed to the formatter.
        /// </summary>
        private object? FormatAttrs(global::Ixdalor.GraphQL.UploadLinkCreateAttrs value)
        {
            if (value is null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            return _uploadLinkCreateAttrsFormatter.Format(value);
        }

        /// <summary>
        /// Lets callers pass a prebuilt variables map. That route skips FormatAttrs and its null
        /// check, and it does not run the stored actions.
        /// </summary>
        OperationRequest IOperationRequestFactory.Create(IReadOnlyDictionary<string, object?> variables)
            => CreateRequest(variables);
    }
}
