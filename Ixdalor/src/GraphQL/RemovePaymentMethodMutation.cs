/*
 * Builds and sends the RemovePaymentMethod mutation, taking a workspace Guid and a payment method
 * id string. RemovePaymentMethodMutationDocument keeps the operation's UTF-8 text and hash behind
 * a static Instance. RemovePaymentMethodMutation turns its two arguments into formatted variables
 * on an OperationRequest tied to that document. ExecuteAsync applies the accumulated With actions
 * before awaiting the executor, while Watch hands the built request to the executor's observable
 * path.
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
    public partial class RemovePaymentMethodMutationDocument : global::StrawberryShake.IDocument
    {
        /// <summary>
        /// Its Value is sent as the OperationRequest id for each RemovePaymentMethod request.
        /// </summary>
        public global::StrawberryShake.DocumentHash Hash { get; } = 
            new global::StrawberryShake.DocumentHash("md5Hash", "c48d5d94605480cf1b40dabe9186b80b");

        /// <summary>
        /// Kept private so the class is used through Instance.
        /// </summary>
        private RemovePaymentMethodMutationDocument()
        {
        }

        public global::StrawberryShake.OperationKind Kind => 
            global::StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// Operation text as UTF-8 bytes behind a ReadOnlySpan, so callers cannot write into it;
        /// ToString reads the same bytes.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => new byte[] 
        {
            0x6D,0x75,0x74,0x61,0x74,0x69,0x6F,0x6E,0x20,0x52,0x65,0x6D,0x6F,0x76,0x65,
            0x50,0x61,0x79,0x6D,0x65,0x6E,0x74,0x4D,0x65,0x74,0x68,0x6F,0x64,0x28,0x24,
            0x77,0x6F,0x72,0x6B,0x73,0x70,0x61,0x63,0x65,0x49,0x64,0x3A,0x20,0x55,0x55,
            0x49,0x44,0x21,0x2C,0x20,0x24,0x70,0x61,0x79,0x6D,0x65,0x6E,0x74,0x4D,0x65,
            0x74,0x68,0x6F,0x64,0x49,0x64,0x3A,0x20,0x53,0x74,0x72,0x69,0x6E,0x67,0x21,
            0x29,0x20,0x7B,0x20,0x62,0x69,0x6C,0x6C,0x69,0x6E,0x67,0x20,0x7B,0x20,0x5F,
            0x5F,0x74,0x79,0x70,0x65,0x6E,0x61,0x6D,0x65,0x20,0x72,0x65,0x6D,0x6F,0x76,
            0x65,0x50,0x61,0x79,0x6D,0x65,0x6E,0x74,0x4D,0x65,0x74,0x68,0x6F,0x64,0x28,
            0x77,0x6F,0x72,0x6B,0x73,0x70,0x61,0x63,0x65,0x49,0x64,0x3A,0x20,0x24,0x77,
            0x6F,0x72,0x6B,0x73,0x70,0x61,0x63,0x65,0x49,0x64,0x2C,0x20,0x70,0x61,0x79,
            0x6D,0x65,0x6E,0x74,0x4D,0x65,0x74,0x68,0x6F,0x64,0x49,0x64,0x3A,0x20,0x24,
            0x70,0x61,0x79,0x6D,0x65,0x6E,0x74,0x4D,0x65,0x74,0x68,0x6F,0x64,0x49,0x64,
            0x29,0x20,0x7B,0x20,0x5F,0x5F,0x74,0x79,0x70,0x65,0x6E,0x61,0x6D,0x65,0x20,
            0x69,0x64,0x20,0x7D,0x20,0x7D,0x20,0x7D
        };

        /// <summary>
        /// Invalid UTF-8 sequences decode to replacement characters, not an exception.
        /// </summary>
        public override string ToString() => 
            Encoding.UTF8.GetString(Body);

        /// <summary>
        /// Shared document built at type initialization and read by CreateRequest for both id and
        /// document.
        /// </summary>
        public static global::Ixdalor.GraphQL.RemovePaymentMethodMutationDocument Instance { get; } = 
            new global::Ixdalor.GraphQL.RemovePaymentMethodMutationDocument();
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class RemovePaymentMethodMutation : global::Ixdalor.GraphQL.IRemovePaymentMethodMutation, global::StrawberryShake.IOperationRequestFactory
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IRemovePaymentMethodResult> _operationExecutor;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _stringFormatter;
        /// <summary>
        /// Starts as ImmutableArray.Empty, so a mutation built by the public constructor sends
        /// requests with no extra actions.
        /// </summary>
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public RemovePaymentMethodMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IRemovePaymentMethodResult> operationExecutor,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // The executor must be non-null. The resolver is dereferenced without a check, so a
            // null one surfaces as NullReferenceException.
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
        }

        /// <summary>
        /// Private copy constructor for With; it does no validation, since every value comes from
        /// an existing instance.
        /// </summary>
        private RemovePaymentMethodMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IRemovePaymentMethodResult> operationExecutor,
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure,
            global::StrawberryShake.Serialization.IInputValueFormatter stringFormatter,
            global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _stringFormatter = stringFormatter;
            _uUIDFormatter = uUIDFormatter;
        }

        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.IRemovePaymentMethodResult);

        /// <summary>
        /// Does not modify this instance; it returns a new one whose list is this list plus
        /// configure.
        /// </summary>
        public global::Ixdalor.GraphQL.IRemovePaymentMethodMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            return new RemovePaymentMethodMutation(
                _operationExecutor,
                _configure.Add(configure),
                _stringFormatter,
                _uUIDFormatter
            );
        }

        /// <summary>
        /// Writes under a fixed ContextData key on each request; with two URI actions chained, the
        /// later write wins.
        /// </summary>
        public global::Ixdalor.GraphQL.IRemovePaymentMethodMutation WithRequestUri(global::System.Uri? requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        /// <summary>
        /// The given HttpClient reference is captured once and set on every request the returned
        /// mutation sends.
        /// </summary>
        public global::Ixdalor.GraphQL.IRemovePaymentMethodMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        /// <summary>
        /// A null paymentMethodId fails inside CreateRequest and, since the method is async, faults
        /// the returned Task.
        /// </summary>
        public async Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IRemovePaymentMethodResult>> ExecuteAsync(
            System.Guid workspaceId, 
            string paymentMethodId, 
            CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(workspaceId, paymentMethodId);
            // Insertion order matters: an action can read or overwrite what an earlier one set on
            // the request.
            foreach (var local in _configure)
            {
                local(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Not async, so argument errors throw immediately. The executor's observable is returned
        /// as is, and a null strategy passes through.
        /// </summary>
        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IRemovePaymentMethodResult>> Watch(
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
            // A fresh dictionary is built for each request. workspaceId is formatted first, so
            // with a null paymentMethodId the UUID formatter still runs before the throw.
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            variables.Add("workspaceId", FormatWorkspaceId(workspaceId));
            variables.Add("paymentMethodId", FormatPaymentMethodId(paymentMethodId));
            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            // Combines the fixed operation name with the document's hash and body; only the
            // variables change between requests.
            return new global::StrawberryShake.OperationRequest(
                id: global::Ixdalor.GraphQL.RemovePaymentMethodMutationDocument.Instance.Hash.Value,
                name: "RemovePaymentMethod",
                document: global::Ixdalor.GraphQL.RemovePaymentMethodMutationDocument.Instance,
                variables: variables);
        }

        private object? FormatWorkspaceId(global::System.Guid value) => _uUIDFormatter.Format(value);
        /// <summary>
        /// Only null is refused, reported with ParamName "value"; every non-null string is passed
        /// to the String formatter.
        /// </summary>
        private object? FormatPaymentMethodId(string value) => value is null
                        ? throw new global::System.ArgumentNullException(nameof(value))
                        : _stringFormatter.Format(value);
        /// <summary>
        /// Builds a request from caller-supplied variables without the Format methods, so no null
        /// check or formatting is applied.
        /// </summary>
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create (
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables) => CreateRequest(variables);
    }
}
