using System;
using System.Net.Http;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Threading;
using System.Threading.Tasks;
using StrawberryShake;
using StrawberryShake.Transport;
using StrawberryShake.Serialization;
using StrawberryShake.Transport.Http;
using Ixdalor.GraphQL;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class CreateCommentMutation : ICreateCommentMutation, IOperationRequestFactory
    {
        private readonly IOperationExecutor<ICreateCommentResult> _operationExecutor;
        private readonly IInputValueFormatter _stringFormatter;
        private readonly IInputValueFormatter _channelInputFormatter;
        private readonly IInputValueFormatter _commentCreateAttrsFormatter;
        private readonly ImmutableArray<Action<OperationRequest>> _configure = ImmutableArray<Action<OperationRequest>>.Empty;

        public CreateCommentMutation(IOperationExecutor<ICreateCommentResult> operationExecutor, ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ?? throw new ArgumentNullException(nameof(operationExecutor));
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
            _channelInputFormatter = serializerResolver.GetInputValueFormatter("ChannelInput");
            _commentCreateAttrsFormatter = serializerResolver.GetInputValueFormatter("CommentCreateAttrs");
        }

        private CreateCommentMutation(IOperationExecutor<ICreateCommentResult> operationExecutor, ImmutableArray<Action<OperationRequest>> configure, IInputValueFormatter commentCreateAttrsFormatter, IInputValueFormatter channelInputFormatter, IInputValueFormatter stringFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _commentCreateAttrsFormatter = commentCreateAttrsFormatter;
            _channelInputFormatter = channelInputFormatter;
            _stringFormatter = stringFormatter;
        }

        Type IOperationRequestFactory.ResultType => typeof(ICreateCommentResult);

        public ICreateCommentMutation With(Action<OperationRequest> configure)
        {
            return new CreateCommentMutation(_operationExecutor, _configure.Add(configure), _commentCreateAttrsFormatter, _channelInputFormatter, _stringFormatter);
        }

        public ICreateCommentMutation WithRequestUri(Uri requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        public ICreateCommentMutation WithHttpClient(HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        public async Task<IOperationResult<ICreateCommentResult>> ExecuteAsync(string sri, ChannelInput channel, CommentCreateAttrs attrs, CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(sri, channel, attrs);

            foreach (var configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        public IObservable<IOperationResult<ICreateCommentResult>> Watch(string sri, ChannelInput channel, CommentCreateAttrs attrs, ExecutionStrategy? strategy = null)
        {
            var request = CreateRequest(sri, channel, attrs);

            return _operationExecutor.Watch(request, strategy);
        }

        private OperationRequest CreateRequest(string sri, ChannelInput? channel, CommentCreateAttrs attrs)
        {
            var variables = new Dictionary<string, object?>();
            variables.Add("sri", FormatSri(sri));
            variables.Add("channel", FormatChannel(channel));
            variables.Add("attrs", FormatAttrs(attrs));
            return CreateRequest(variables);
        }

        private OperationRequest CreateRequest(IReadOnlyDictionary<string, object?> variables)
        {
            return new OperationRequest(
                id: CreateCommentMutationDocument.Instance.Hash.Value,
                name: "CreateComment",
                document: CreateCommentMutationDocument.Instance,
                variables: variables,
                files: null,
                strategy: RequestStrategy.Default);
        }

        private object? FormatSri(string value)
        {
            if (value is null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            return _stringFormatter.Format(value);
        }

        private object? FormatChannel(ChannelInput? value)
        {
            if (value is null)
            {
                return value;
            }

            return _channelInputFormatter.Format(value);
        }

        private object? FormatAttrs(CommentCreateAttrs value)
        {
            if (value is null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            return _commentCreateAttrsFormatter.Format(value);
        }

        OperationRequest IOperationRequestFactory.Create(IReadOnlyDictionary<string, object?> variables)
            => CreateRequest(variables);
    }
}
