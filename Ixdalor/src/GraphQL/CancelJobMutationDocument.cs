using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class CancelJobMutationDocument : IDocument
    {
        public DocumentHash Hash { get; } = new DocumentHash(
            "md5Hash",
            "2975ccc3cc7c507befc6659d498dd03e");

        private CancelJobMutationDocument()
        {
        }

        public OperationKind Kind => OperationKind.Mutation;

        public ReadOnlySpan<byte> Body => "mutation CancelJob($id: UUID!) { jobs { __typename cancel(id: $id) { __typename id status } } }"u8;

        public override string ToString()
            => Encoding.UTF8.GetString(Body);

        public static CancelJobMutationDocument Instance { get; }
            = new CancelJobMutationDocument();
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class CancelJobMutation : global::Ixdalor.GraphQL.ICancelJobMutation, global::StrawberryShake.IOperationRequestFactory

    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ICancelJobResult> _operationExecutor;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
        private readonly System.Collections.Immutable.ImmutableArray<Action<global::StrawberryShake.OperationRequest>> _configure = System.Collections.Immutable.ImmutableArray<Action<global::StrawberryShake.OperationRequest>>.Empty;


        public CancelJobMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ICancelJobResult> operationExecutor,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ?? throw new System.ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        CancelJobMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ICancelJobResult> operationExecutor,
            System.Collections.Immutable.ImmutableArray<Action<global::StrawberryShake.OperationRequest>> configure,
            global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }

        Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.ICancelJobResult);

        public global::Ixdalor.GraphQL.ICancelJobMutation With(Action<global::StrawberryShake.OperationRequest> configure)
        {
            return new CancelJobMutation(
                _operationExecutor,
                _configure.Add(configure),
                _uUIDFormatter);
        }
        public global::Ixdalor.GraphQL.ICancelJobMutation WithRequestUri(Uri requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }
        public global::Ixdalor.GraphQL.ICancelJobMutation WithHttpClient(System.Net.Http.HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }
        public async System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ICancelJobResult>> ExecuteAsync(System.Guid id, System.Threading.CancellationToken cancellationToken = default)
        {
            global::StrawberryShake.OperationRequest request = CreateRequest(id);
            foreach (var configure in _configure)
            {
                configure(request);
            }
            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }
        public System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ICancelJobResult>> Watch(System.Guid id, global::StrawberryShake.ExecutionStrategy? strategy = null)
        {
            global::StrawberryShake.OperationRequest request = CreateRequest(id);
            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(System.Guid id)
        {
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            variables.Add("id", FormatId(id));
            return CreateRequest((global::System.Collections.Generic.IReadOnlyDictionary<string, object?>?)variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyDictionary<string, object?>? variables)
        {
            return new global::StrawberryShake.OperationRequest(
                id: global::Ixdalor.GraphQL.CancelJobMutationDocument.Instance.Hash.Value,
                name: "CancelJob",
                document: global::Ixdalor.GraphQL.CancelJobMutationDocument.Instance,
                variables: variables,
                files: null,
                strategy: global::StrawberryShake.RequestStrategy.Default);
        }

        private object? FormatId(global::System.Guid value)
        {
            return _uUIDFormatter.Format(value);
        }

        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables) => CreateRequest(variables);
    }
}
