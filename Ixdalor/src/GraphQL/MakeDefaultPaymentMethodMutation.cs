/*
 * Builds and sends the MakeDefaultPaymentMethod mutation for a workspace Guid and a payment method
 * id string. MakeDefaultPaymentMethodMutationDocument supplies the UTF-8 operation text and hash
 * through a static Instance. MakeDefaultPaymentMethodMutation formats both arguments and builds an
 * OperationRequest around that document. It lets the With actions adjust the request and hands it
 * to the executor. Each With call returns a new object, so configuration never flows back into the
 * instance it came from.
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
    public partial class MakeDefaultPaymentMethodMutationDocument : global::StrawberryShake.IDocument
    {
        /// <summary>
        /// Read by CreateRequest as the request id, paired with this same instance as the document.
        /// </summary>
        public global::StrawberryShake.DocumentHash Hash { get; } = 
            new global::StrawberryShake.DocumentHash("md5Hash", "8feaea0e7120216f4baa0da390765a5b");

        /// <summary>
        /// No public constructor: requests reach the document through Instance.
        /// </summary>
        private MakeDefaultPaymentMethodMutationDocument()
        {
        }

        public global::StrawberryShake.OperationKind Kind => 
            global::StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// Read-only view of the operation's UTF-8 text; the variable keys added in CreateRequest
        /// must match the variable names this text declares.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => new byte[] 
        {
            0x6D,0x75,0x74,0x61,0x74,0x69,0x6F,0x6E,0x20,0x4D,0x61,0x6B,0x65,0x44,0x65,
            0x66,0x61,0x75,0x6C,0x74,0x50,0x61,0x79,0x6D,0x65,0x6E,0x74,0x4D,0x65,0x74,
            0x68,0x6F,0x64,0x28,0x24,0x77,0x6F,0x72,0x6B,0x73,0x70,0x61,0x63,0x65,0x49,
            0x64,0x3A,0x20,0x55,0x55,0x49,0x44,0x21,0x2C,0x20,0x24,0x70,0x61,0x79,0x6D,
            0x65,0x6E,0x74,0x4D,0x65,0x74,0x68,0x6F,0x64,0x49,0x64,0x3A,0x20,0x53,0x74,
            0x72,0x69,0x6E,0x67,0x21,0x29,0x20,0x7B,0x20,0x62,0x69,0x6C,0x6C,0x69,0x6E,
            0x67,0x20,0x7B,0x20,0x5F,0x5F,0x74,0x79,0x70,0x65,0x6E,0x61,0x6D,0x65,0x20,
            0x6D,0x61,0x6B,0x65,0x44,0x65,0x66,0x61,0x75,0x6C,0x74,0x50,0x61,0x79,0x6D,
            0x65,0x6E,0x74,0x4D,0x65,0x74,0x68,0x6F,0x64,0x28,0x77,0x6F,0x72,0x6B,0x73,
            0x70,0x61,0x63,0x65,0x49,0x64,0x3A,0x20,0x24,0x77,0x6F,0x72,0x6B,0x73,0x70,
            0x61,0x63,0x65,0x49,0x64,0x2C,0x20,0x70,0x61,0x79,0x6D,0x65,0x6E,0x74,0x4D,
            0x65,0x74,0x68,0x6F,0x64,0x49,0x64,0x3A,0x20,0x24,0x70,0x61,0x79,0x6D,0x65,
            0x6E,0x74,0x4D,0x65,0x74,0x68,0x6F,0x64,0x49,0x64,0x29,0x20,0x7B,0x20,0x5F,
            0x5F,0x74,0x79,0x70,0x65,0x6E,0x61,0x6D,0x65,0x20,0x69,0x64,0x20,0x64,0x65,
            0x66,0x61,0x75,0x6C,0x74,0x50,0x61,0x79,0x6D,0x65,0x6E,0x74,0x4D,0x65,0x74,
            0x68,0x6F,0x64,0x49,0x64,0x20,0x7D,0x20,0x7D,0x20,0x7D
        };

        /// <summary>
        /// Decodes Body with Encoding.UTF8 so the operation text can be read as a string.
        /// </summary>
        public override string ToString() => 
            Encoding.UTF8.GetString(Body);

        /// <summary>
        /// Built during type initialization and read by each CreateRequest call.
        /// </summary>
        public static global::Ixdalor.GraphQL.MakeDefaultPaymentMethodMutationDocument Instance { get; } = 
            new global::Ixdalor.GraphQL.MakeDefaultPaymentMethodMutationDocument();
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class MakeDefaultPaymentMethodMutation : global::Ixdalor.GraphQL.IMakeDefaultPaymentMethodMutation, global::StrawberryShake.IOperationRequestFactory
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IMakeDefaultPaymentMethodResult> _operationExecutor;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _stringFormatter;
        /// <summary>
        /// Request actions collected by With; ExecuteAsync runs them all, in order, on each
        /// request.
        /// </summary>
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public MakeDefaultPaymentMethodMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IMakeDefaultPaymentMethodResult> operationExecutor,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // Throws ArgumentNullException for a missing executor. The resolver is not checked,
            // and a null one fails at the first lookup.
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
            // UUID formats workspaceId and String formats paymentMethodId; both are fetched once
            // and reused by every derived instance.
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
        }

        /// <summary>
        /// Reached from With with the extended list; it copies the other fields straight across.
        /// </summary>
        private MakeDefaultPaymentMethodMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IMakeDefaultPaymentMethodResult> operationExecutor,
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure,
            global::StrawberryShake.Serialization.IInputValueFormatter stringFormatter,
            global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _stringFormatter = stringFormatter;
            _uUIDFormatter = uUIDFormatter;
        }

        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.IMakeDefaultPaymentMethodResult);

        /// <summary>
        /// Appends to a copy of the list via ImmutableArray.Add. Two calls on the same base,
        /// b.With(x) and b.With(y), give independent mutations that run only x or only y.
        /// </summary>
        public global::Ixdalor.GraphQL.IMakeDefaultPaymentMethodMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            return new MakeDefaultPaymentMethodMutation(
                _operationExecutor,
                _configure.Add(configure),
                _stringFormatter,
                _uUIDFormatter
            );
        }

        /// <summary>
        /// The action assigns rather than adds, so if two URI actions are chained, the later one's
        /// value is what the request carries.
        /// </summary>
        public global::Ixdalor.GraphQL.IMakeDefaultPaymentMethodMutation WithRequestUri(global::System.Uri? requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        /// <summary>
        /// Captures httpClient in the action; the same instance is set on every request sent
        /// through the returned mutation.
        /// </summary>
        public global::Ixdalor.GraphQL.IMakeDefaultPaymentMethodMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        /// <summary>
        /// Request building, including the null check on paymentMethodId, happens inside this async
        /// method, so that exception reaches the caller through the Task.
        /// </summary>
        public async Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IMakeDefaultPaymentMethodResult>> ExecuteAsync(
            System.Guid workspaceId, 
            string paymentMethodId, 
            CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(workspaceId, paymentMethodId);
            // Each action receives the same request object, so their effects accumulate before the
            // executor sees it.
            foreach (var local in _configure)
            {
                local(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Argument errors throw at the call, since nothing here is awaited. The executor's
        /// observable is returned directly, with the strategy unchanged.
        /// </summary>
        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IMakeDefaultPaymentMethodResult>> Watch(
            System.Guid workspaceId, 
            string paymentMethodId, 
            global::StrawberryShake.ExecutionStrategy? strategy = null)
        {
            var request = CreateRequest(workspaceId, paymentMethodId);
            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            System.Guid workspaceId, 
            string paymentMethodId)
        {
            // Dictionary.Add would throw on a repeated key; the two keys here differ. workspaceId
            // is formatted first, then paymentMethodId.
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            variables.Add("workspaceId", FormatWorkspaceId(workspaceId));
            variables.Add("paymentMethodId", FormatPaymentMethodId(paymentMethodId));
            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            // Shared end point for the typed overload and IOperationRequestFactory.Create.
            return new global::StrawberryShake.OperationRequest(
                id: global::Ixdalor.GraphQL.MakeDefaultPaymentMethodMutationDocument.Instance.Hash.Value,
                name: "MakeDefaultPaymentMethod",
                document: global::Ixdalor.GraphQL.MakeDefaultPaymentMethodMutationDocument.Instance,
                variables: variables);
        }

        private object? FormatWorkspaceId(global::System.Guid value) => _uUIDFormatter.Format(value);
        /// <summary>
        /// A null id throws ArgumentNullException whose ParamName is "value"; non-null strings go
        /// to the String formatter untouched.
        /// </summary>
        private object? FormatPaymentMethodId(string value) => value is null
                        ? throw new global::System.ArgumentNullException(nameof(value))
                        : _stringFormatter.Format(value);
        /// <summary>
        /// No formatting or null checks here: dictionary values reach the request as supplied.
        /// </summary>
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create (
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables) => CreateRequest(variables);
    }
}
