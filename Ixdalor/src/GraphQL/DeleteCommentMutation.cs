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
    public class DeleteCommentMutationDocument : IDocument
    {
        public DocumentHash Hash { get; } = new DocumentHash("md5Hash", "fab7d35db0dafa25494ae83f22a0c78e");

        private DeleteCommentMutationDocument()
        {
        }

        public OperationKind Kind => OperationKind.Mutation;

        public ReadOnlySpan<byte> Body => "mutation DeleteComment($id: UUID!) { messages { __typename delete(id: $id) { __typename id parentId } } }"u8;

        public override string ToString() => System.Text.Encoding.UTF8.GetString(Body);

        public static DeleteCommentMutationDocument Instance { get; } = new DeleteCommentMutationDocument();
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class DeleteCommentMutation : IDeleteCommentMutation, IOperationRequestFactory
    {
        private readonly IOperationExecutor<IDeleteCommentResult> _operationExecutor;
        private readonly IInputValueFormatter _uUIDFormatter;
        private readonly ImmutableArray<Action<OperationRequest>> _configure = ImmutableArray<Action<OperationRequest>>.Empty;

        public DeleteCommentMutation(IOperationExecutor<IDeleteCommentResult> operationExecutor, ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ?? throw new ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        private DeleteCommentMutation(IOperationExecutor<IDeleteCommentResult> operationExecutor, ImmutableArray<Action<OperationRequest>> configure, IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }

        Type IOperationRequestFactory.ResultType => typeof(IDeleteCommentResult);

        public IDeleteCommentMutation With(Action<OperationRequest> configure)
        {
            return new DeleteCommentMutation(_operationExecutor, _configure.Add(configure), _uUIDFormatter);
        }

        public IDeleteCommentMutation WithRequestUri(Uri requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        public IDeleteCommentMutation WithHttpClient(HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        public async Task<IOperationResult<IDeleteCommentResult>> ExecuteAsync(Guid id, CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(id);

            foreach (var configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        public IObservable<IOperationResult<IDeleteCommentResult>> Watch(Guid id, ExecutionStrategy? strategy = null)
        {
            var request = CreateRequest(id);

            return _operationExecutor.Watch(request, strategy);
        }

        private OperationRequest CreateRequest(Guid id)
        {
            var variables = new Dictionary<string, object?>();
            variables.Add("id", FormatId(id));
            return CreateRequest(variables);
        }

        private OperationRequest CreateRequest(IReadOnlyDictionary<string, object?> variables)
        {
            return new OperationRequest(
                id: DeleteCommentMutationDocument.Instance.Hash.Value,
                name: "DeleteComment",
                document: DeleteCommentMutationDocument.Instance,
                variables: variables,
                files: null,
                strategy: RequestStrategy.Default);
        }

        private object? FormatId(Guid value)
            => _uUIDFormatter.Format(value);

        OperationRequest IOperationRequestFactory.Create(IReadOnlyDictionary<string, object?> variables)
            => CreateRequest(variables);
    }
}
