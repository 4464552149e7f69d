/*
 * Builds and sends the UpdateBillingContact mutation for a workspace Guid plus name and email
 * strings. UpdateBillingContactMutationDocument holds the operation's UTF-8 text and hash behind a
 * static Instance. UpdateBillingContactMutation formats the three arguments and places them in an
 * OperationRequest built around that document. It then applies the With actions and passes the
 * request to the executor. One String formatter is shared by name and email, and both reject null
 * before formatting.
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
    public partial class UpdateBillingContactMutationDocument : global::StrawberryShake.IDocument
    {
        /// <summary>
        /// Value becomes the id of each UpdateBillingContact request built in CreateRequest.
        /// </summary>
        public global::StrawberryShake.DocumentHash Hash { get; } = 
            new global::StrawberryShake.DocumentHash("md5Hash", "5ef9b363aaf486640bdc0f9fcc8328ea");

        /// <summary>
        /// Private, so the document is obtained through Instance.
        /// </summary>
        private UpdateBillingContactMutationDocument()
        {
        }

        public global::StrawberryShake.OperationKind Kind => 
            global::StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// UTF-8 operation text as a read-only span. The three keys CreateRequest adds are sent as
        /// its variables, so renaming one side means renaming the other.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => new byte[] 
        {
            0x6D,0x75,0x74,0x61,0x74,0x69,0x6F,0x6E,0x20,0x55,0x70,0x64,0x61,0x74,0x65,
            0x42,0x69,0x6C,0x6C,0x69,0x6E,0x67,0x43,0x6F,0x6E,0x74,0x61,0x63,0x74,0x28,
            0x24,0x77,0x6F,0x72,0x6B,0x73,0x70,0x61,0x63,0x65,0x49,0x64,0x3A,0x20,0x55,
            0x55,0x49,0x44,0x21,0x2C,0x20,0x24,0x6E,0x61,0x6D,0x65,0x3A,0x20,0x53,0x74,
            0x72,0x69,0x6E,0x67,0x21,0x2C,0x20,0x24,0x65,0x6D,0x61,0x69,0x6C,0x3A,0x20,
            0x53,0x74,0x72,0x69,0x6E,0x67,0x21,0x29,0x20,0x7B,0x20,0x62,0x69,0x6C,0x6C,
            0x69,0x6E,0x67,0x20,0x7B,0x20,0x5F,0x5F,0x74,0x79,0x70,0x65,0x6E,0x61,0x6D,
            0x65,0x20,0x75,0x70,0x64,0x61,0x74,0x65,0x42,0x69,0x6C,0x6C,0x69,0x6E,0x67,
            0x43,0x6F,0x6E,0x74,0x61,0x63,0x74,0x28,0x77,0x6F,0x72,0x6B,0x73,0x70,0x61,
            0x63,0x65,0x49,0x64,0x3A,0x20,0x24,0x77,0x6F,0x72,0x6B,0x73,0x70,0x61,0x63,
            0x65,0x49,0x64,0x2C,0x20,0x6E,0x61,0x6D,0x65,0x3A,0x20,0x24,0x6E,0x61,0x6D,
            0x65,0x2C,0x20,0x65,0x6D,0x61,0x69,0x6C,0x3A,0x20,0x24,0x65,0x6D,0x61,0x69,
            0x6C,0x29,0x20,0x7B,0x20,0x5F,0x5F,0x74,0x79,0x70,0x65,0x6E,0x61,0x6D,0x65,
            0x20,0x69,0x64,0x20,0x65,0x6D,0x61,0x69,0x6C,0x20,0x6E,0x61,0x6D,0x65,0x20,
            0x7D,0x20,0x7D,0x20,0x7D
        };

        /// <summary>
        /// Decodes Body with Encoding.UTF8, giving the operation text as a string.
        /// </summary>
        public override string ToString() => 
            Encoding.UTF8.GetString(Body);

        /// <summary>
        /// Created once at type initialization; CreateRequest reads both id and document from it.
        /// </summary>
        public static global::Ixdalor.GraphQL.UpdateBillingContactMutationDocument Instance { get; } = 
            new global::Ixdalor.GraphQL.UpdateBillingContactMutationDocument();
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class UpdateBillingContactMutation : global::Ixdalor.GraphQL.IUpdateBillingContactMutation, global::StrawberryShake.IOperationRequestFactory
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUpdateBillingContactResult> _operationExecutor;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _stringFormatter;
        /// <summary>
        /// Accumulated request actions. The list is immutable, so instances produced by With never
        /// share a list that can change under them.
        /// </summary>
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public UpdateBillingContactMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUpdateBillingContactResult> operationExecutor,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // A null executor is rejected here. A null resolver is not, and it fails at the first
            // GetInputValueFormatter call.
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            // One String formatter serves both name and email.
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
        }

        /// <summary>
        /// Used by With to carry the executor and both formatters over unchanged, with the longer
        /// action list.
        /// </summary>
        private UpdateBillingContactMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUpdateBillingContactResult> operationExecutor,
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure,
            global::StrawberryShake.Serialization.IInputValueFormatter stringFormatter,
            global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _stringFormatter = stringFormatter;
            _uUIDFormatter = uUIDFormatter;
        }

        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.IUpdateBillingContactResult);

        /// <summary>
        /// Leaves this instance untouched. Example: base.With(x) then base.With(y) gives two
        /// separate mutations, one running only x and one running only y.
        /// </summary>
        public global::Ixdalor.GraphQL.IUpdateBillingContactMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            return new UpdateBillingContactMutation(
                _operationExecutor,
                _configure.Add(configure),
                _stringFormatter,
                _uUIDFormatter
            );
        }

        /// <summary>
        /// Assigns under a fixed ContextData key; chained URI actions overwrite each other, so the
        /// last one added wins.
        /// </summary>
        public global::Ixdalor.GraphQL.IUpdateBillingContactMutation WithRequestUri(global::System.Uri? requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        /// <summary>
        /// Captures the client reference, so all requests from the returned mutation carry that
        /// same object.
        /// </summary>
        public global::Ixdalor.GraphQL.IUpdateBillingContactMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        /// <summary>
        /// A null name or email makes CreateRequest throw. Because this method is async, the
        /// exception faults the returned Task instead of escaping the call.
        /// </summary>
        public async Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IUpdateBillingContactResult>> ExecuteAsync(
            System.Guid workspaceId, 
            string name, 
            string email, 
            CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(workspaceId, name, email);
            // Actions run in insertion order on the one request object before it is sent.
            foreach (var local in _configure)
            {
                local(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// A null name or email throws at the call, since nothing here is awaited. The observable
        /// comes straight from the executor, with the strategy passed as given.
        /// </summary>
        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IUpdateBillingContactResult>> Watch(
            System.Guid workspaceId, 
            string name, 
            string email, 
            global::StrawberryShake.ExecutionStrategy? strategy = null)
        {
            var request = CreateRequest(workspaceId, name, email);
            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            System.Guid workspaceId, 
            string name, 
            string email)
        {
            // Keys are added in the order workspaceId, name, email, so if both strings are null,
            // it is name that throws. Both null checks report ParamName "value".
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            variables.Add("workspaceId", FormatWorkspaceId(workspaceId));
            variables.Add("name", FormatName(name));
            variables.Add("email", FormatEmail(email));
            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            // The typed and IOperationRequestFactory paths both end here, sharing id, name and
            // document.
            return new global::StrawberryShake.OperationRequest(
                id: global::Ixdalor.GraphQL.UpdateBillingContactMutationDocument.Instance.Hash.Value,
                name: "UpdateBillingContact",
                document: global::Ixdalor.GraphQL.UpdateBillingContactMutationDocument.Instance,
                variables: variables);
        }

        private object? FormatWorkspaceId(global::System.Guid value) => _uUIDFormatter.Format(value);
        /// <summary>
        /// Rejects null only; any other string, whatever its length, goes to the String formatter.
        /// </summary>
        private object? FormatName(string value) => value is null
                        ? throw new global::System.ArgumentNullException(nameof(value))
                        : _stringFormatter.Format(value);
        /// <summary>
        /// Same rule as FormatName, applied to email.
        /// </summary>
        private object? FormatEmail(string value) => value is null
                        ? throw new global::System.ArgumentNullException(nameof(value))
                        : _stringFormatter.Format(value);
        /// <summary>
        /// Builds a request from a prepared dictionary, bypassing FormatName, FormatEmail and their
        /// null checks.
        /// </summary>
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create (
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables) => CreateRequest(variables);
    }
}
