/*
 * Builds and sends the CompleteCardSetup mutation through StrawberryShake.
 * CompleteCardSetupMutationDocument holds the operation text as UTF-8 bytes plus a hash, reached
 * through its shared Instance. CompleteCardSetupMutation formats a workspace Guid and a session
 * string into variables. It packs them with that document's hash, name and body into an
 * OperationRequest and passes it to the injected executor. Options added through With pile up in
 * an immutable list and run in order on every request ExecuteAsync sends.
 */
namespace Ixdalor.GraphQL {
    using System;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using global::System.Runtime.CompilerServices;
    using global::StrawberryShake;
    using global::StrawberryShake.Serialization;
    using global::StrawberryShake.Transport;
    using global::StrawberryShake.Transport.WebSockets;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class CompleteCardSetupMutationDocument : global::StrawberryShake.IDocument
    {
        /// <summary>
        /// Hash.Value becomes the request id in CreateRequest; the string is used as given and is
        /// not recomputed from Body here.
        /// </summary>
        public global::StrawberryShake.DocumentHash Hash { get; } = 
            new global::StrawberryShake.DocumentHash("md5Hash", "59fcb4b9f3b8b0863c3528b51eef088a");

        /// <summary>
        /// Private, so code outside the class reaches the document only through Instance.
        /// </summary>
        private CompleteCardSetupMutationDocument()
        {
        }

        public global::StrawberryShake.OperationKind Kind => 
            global::StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// UTF-8 bytes of the operation text, exposed read-only; ToString decodes the same bytes.
        /// The keys CreateRequest adds are sent as this operation's variables, so a change on
        /// either side must be matched on the other.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => new byte[] 
        {
            0x6D,0x75,0x74,0x61,0x74,0x69,0x6F,0x6E,0x20,0x43,0x6F,0x6D,0x70,0x6C,0x65,
            0x74,0x65,0x43,0x61,0x72,0x64,0x53,0x65,0x74,0x75,0x70,0x28,0x24,0x77,0x6F,
            0x72,0x6B,0x73,0x70,0x61,0x63,0x65,0x49,0x64,0x3A,0x20,0x55,0x55,0x49,0x44,
            0x21,0x2C,0x20,0x24,0x73,0x65,0x73,0x73,0x69,0x6F,0x6E,0x49,0x64,0x3A,0x20,
            0x53,0x74,0x72,0x69,0x6E,0x67,0x21,0x29,0x20,0x7B,0x20,0x62,0x69,0x6C,0x6C,
            0x69,0x6E,0x67,0x20,0x7B,0x20,0x5F,0x5F,0x74,0x79,0x70,0x65,0x6E,0x61,0x6D,
            0x65,0x20,0x63,0x6F,0x6D,0x70,0x6C,0x65,0x74,0x65,0x43,0x61,0x72,0x64,0x53,
            0x65,0x74,0x75,0x70,0x28,0x77,0x6F,0x72,0x6B,0x73,0x70,0x61,0x63,0x65,0x49,
            0x64,0x3A,0x20,0x24,0x77,0x6F,0x72,0x6B,0x73,0x70,0x61,0x63,0x65,0x49,0x64,
            0x2C,0x20,0x73,0x65,0x73,0x73,0x69,0x6F,0x6E,0x49,0x64,0x3A,0x20,0x24,0x73,
            0x65,0x73,0x73,0x69,0x6F,0x6E,0x49,0x64,0x29,0x20,0x7B,0x20,0x5F,0x5F,0x74,
            0x79,0x70,0x65,0x6E,0x61,0x6D,0x65,0x20,0x2E,0x2E,0x2E,0x42,0x69,0x6C,0x6C,
            0x69,0x6E,0x67,0x50,0x61,0x79,0x6D,0x65,0x6E,0x74,0x4D,0x65,0x74,0x68,0x6F,
            0x64,0x46,0x69,0x65,0x6C,0x64,0x73,0x20,0x7D,0x20,0x7D,0x20,0x7D,0x20,0x66,
            0x72,0x61,0x67,0x6D,0x65,0x6E,0x74,0x20,0x42,0x69,0x6C,0x6C,0x69,0x6E,0x67,
            0x50,0x61,0x79,0x6D,0x65,0x6E,0x74,0x4D,0x65,0x74,0x68,0x6F,0x64,0x46,0x69,
            0x65,0x6C,0x64,0x73,0x20,0x6F,0x6E,0x20,0x50,0x61,0x79,0x6D,0x65,0x6E,0x74,
            0x4D,0x65,0x74,0x68,0x6F,0x64,0x20,0x7B,0x20,0x69,0x64,0x20,0x63,0x61,0x72,
            0x64,0x20,0x7B,0x20,0x5F,0x5F,0x74,0x79,0x70,0x65,0x6E,0x61,0x6D,0x65,0x20,
            0x62,0x72,0x61,0x6E,0x64,0x20,0x6C,0x61,0x73,0x74,0x34,0x20,0x65,0x78,0x70,
            0x4D,0x6F,0x6E,0x74,0x68,0x20,0x65,0x78,0x70,0x59,0x65,0x61,0x72,0x20,0x7D,
            0x20,0x7D
        };

        /// <summary>
        /// Encoding.UTF8 turns invalid byte sequences into replacement characters instead of
        /// throwing.
        /// </summary>
        public override string ToString() => 
            Encoding.UTF8.GetString(Body);

        public static global::Ixdalor.GraphQL.CompleteCardSetupMutationDocument Instance { get; } = 
            new global::Ixdalor.GraphQL.CompleteCardSetupMutationDocument();
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class CompleteCardSetupMutation : global::Ixdalor.GraphQL.ICompleteCardSetupMutation, global::StrawberryShake.IOperationRequestFactory
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ICompleteCardSetupResult> _operationExecutor;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _stringFormatter;
        /// <summary>
        /// Starts empty and is never altered in place: With builds a new instance with a longer
        /// list, so a configured mutation can be shared while others branch from it.
        /// </summary>
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public CompleteCardSetupMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ICompleteCardSetupResult> operationExecutor,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // Only the executor is null-checked; a null serializerResolver fails with
            // NullReferenceException on the next line.
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
            // Formatters are looked up once by GraphQL scalar name and handed on to every instance
            // With creates.
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
        }

        private CompleteCardSetupMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ICompleteCardSetupResult> operationExecutor,
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure,
            global::StrawberryShake.Serialization.IInputValueFormatter stringFormatter,
            global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _stringFormatter = stringFormatter;
            _uUIDFormatter = uUIDFormatter;
        }

        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.ICompleteCardSetupResult);

        /// <summary>
        /// Returns a new mutation whose list is the old one plus configure, and leaves this one
        /// unchanged. Example: a.With(x).With(y) gives a third object that runs x then y, while a
        /// still runs none.
        /// </summary>
        public global::Ixdalor.GraphQL.ICompleteCardSetupMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            return new CompleteCardSetupMutation(
                _operationExecutor,
                _configure.Add(configure),
                _stringFormatter,
                _uUIDFormatter
            );
        }

        /// <summary>
        /// Sets a fixed ContextData key on each request. Actions run in the order added, so
        /// WithRequestUri(u1).WithRequestUri(u2) ends with u2. A null URI is written as a null
        /// value rather than skipped.
        /// </summary>
        public global::Ixdalor.GraphQL.ICompleteCardSetupMutation WithRequestUri(global::System.Uri? requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        /// <summary>
        /// The lambda holds this client reference, so every request from the returned mutation
        /// carries the same HttpClient object.
        /// </summary>
        public global::Ixdalor.GraphQL.ICompleteCardSetupMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        /// <summary>
        /// Because the method is async, an ArgumentNullException from a null sessionId is stored in
        /// the returned Task and surfaces on await, not at the call.
        /// </summary>
        public async Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ICompleteCardSetupResult>> ExecuteAsync(
            System.Guid workspaceId, 
            string sessionId, 
            CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(workspaceId, sessionId);
            // Actions run after the request is built and before it is sent, in insertion order.
            foreach (var local in _configure)
            {
                local(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Builds the same request as ExecuteAsync and returns the executor's observable, passing a
        /// null strategy through unchanged. Not async, so a null sessionId throws at the call.
        /// </summary>
        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ICompleteCardSetupResult>> Watch(
            System.Guid workspaceId, 
            string sessionId, 
            global::StrawberryShake.ExecutionStrategy? strategy = null)
        {
            var request = CreateRequest(workspaceId, sessionId);
            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            System.Guid workspaceId, 
            string sessionId)
        {
            // workspaceId is formatted before sessionId, so a null sessionId throws after the UUID
            // formatter has run, and the half-filled dictionary is dropped.
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            variables.Add("workspaceId", FormatWorkspaceId(workspaceId));
            variables.Add("sessionId", FormatSessionId(sessionId));
            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            // The typed path and IOperationRequestFactory.Create both end here, so their requests
            // share id, name and document and differ only in variables.
            return new global::StrawberryShake.OperationRequest(
                id: global::Ixdalor.GraphQL.CompleteCardSetupMutationDocument.Instance.Hash.Value,
                name: "CompleteCardSetup",
                document: global::Ixdalor.GraphQL.CompleteCardSetupMutationDocument.Instance,
                variables: variables);
        }

        private object? FormatWorkspaceId(global::System.Guid value) => _uUIDFormatter.Format(value);
        /// <summary>
        /// Only null is rejected, and the exception's ParamName is "value", not "sessionId". Any
        /// other string goes straight to the String formatter.
        /// </summary>
        private object? FormatSessionId(string value) => value is null
                        ? throw new global::System.ArgumentNullException(nameof(value))
                        : _stringFormatter.Format(value);
        /// <summary>
        /// Takes a prepared dictionary and skips the Format methods and their null checks, so
        /// values are sent exactly as given.
        /// </summary>
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create (
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables) => CreateRequest(variables);
    }
}
