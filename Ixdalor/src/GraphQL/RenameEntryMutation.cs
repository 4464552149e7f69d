using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using StrawberryShake;
using StrawberryShake.Serialization;

#nullable enable

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Mutation document that renames a remote file or entry identified by its sri. The server
    /// responds with the entry's sri after the rename.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class RenameEntryMutationDocument : global::StrawberryShake.IDocument
    {

        public global::StrawberryShake.DocumentHash Hash { get; } =
            new global::StrawberryShake.DocumentHash("md5Hash", "b3f6bfe82498583512d23ccf3aaee5cd");

        private RenameEntryMutationDocument()
        {
        }

        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// Both variables are non-null in the schema. The sri string travels as an
        /// AgentTargetGraphqlWrapper input rather than a plain String.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body =>
            "mutation RenameEntry($sri: AgentTargetGraphqlWrapper!, $newName: String!) { files { __typename rename(sri: $sri, newName: $newName) { __typename sri } } }"u8;

        public override string ToString() =>
            global::System.Text.Encoding.UTF8.GetString(Body);

        public static global::Ixdalor.GraphQL.RenameEntryMutationDocument Instance { get; } = new RenameEntryMutationDocument();
    }

    /// <summary>
    /// Builder for the rename mutation. It needs two formatters: one for the sri wrapper type and
    /// one for the new name.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class RenameEntryMutation
        : global::Ixdalor.GraphQL.IRenameEntryMutation
        , global::StrawberryShake.IOperationRequestFactory
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IRenameEntryResult> _operationExecutor;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _agentTargetGraphqlWrapperFormatter;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _stringFormatter;
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public RenameEntryMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IRenameEntryResult> operationExecutor
            , global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
_agentTargetGraphqlWrapperFormatter = serializerResolver.GetInputValueFormatter("AgentTargetGraphqlWrapper");
// Both formatters are resolved once and shared by every configured copy.
_stringFormatter = serializerResolver.GetInputValueFormatter("String");
        }

        /// <summary>
        /// The parameter order is string formatter first, then wrapper formatter. This differs from
        /// the field order, so the With call below must pass them in this order.
        /// </summary>
        private RenameEntryMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IRenameEntryResult> operationExecutor
            , global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure
            , global::StrawberryShake.Serialization.IInputValueFormatter stringFormatter
            , global::StrawberryShake.Serialization.IInputValueFormatter agentTargetGraphqlWrapperFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _stringFormatter = stringFormatter;
            _agentTargetGraphqlWrapperFormatter = agentTargetGraphqlWrapperFormatter;
        }

        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.IRenameEntryResult);

        public global::Ixdalor.GraphQL.IRenameEntryMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            // The arguments follow the private constructor's order: string formatter, then wrapper
            // formatter.
            return new global::Ixdalor.GraphQL.RenameEntryMutation(_operationExecutor, _configure.Add(configure), _stringFormatter, _agentTargetGraphqlWrapperFormatter);
        }

        public global::Ixdalor.GraphQL.IRenameEntryMutation WithRequestUri(
            global::System.Uri requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        public global::Ixdalor.GraphQL.IRenameEntryMutation WithHttpClient(
            global::System.Net.Http.HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        /// <summary>
        /// Both arguments are required. A null for either throws ArgumentNullException while the
        /// request is being built, before anything is sent.
        /// </summary>
        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IRenameEntryResult>> ExecuteAsync(
            string sri,
            string newName,
            global::System.Threading.CancellationToken cancellationToken = default)
        {
            global::StrawberryShake.OperationRequest request = CreateRequest(sri, newName);

            foreach (global::System.Action<global::StrawberryShake.OperationRequest> configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IRenameEntryResult>> Watch(
            string sri,
            string newName,
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default)
        {
            global::StrawberryShake.OperationRequest request = CreateRequest(sri, newName);

            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            string sri,
            string newName)
        {
            global::System.Collections.Generic.Dictionary<string, object?> variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            // The sri is formatted with the AgentTargetGraphqlWrapper formatter, not the String
            // formatter, to match the declared variable type.
            variables.Add("sri", FormatSri(sri));
            variables.Add("newName", FormatNewName(newName));
            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            return new global::StrawberryShake.OperationRequest(
                global::Ixdalor.GraphQL.RenameEntryMutationDocument.Instance.Hash.Value,
                "RenameEntry",
                global::Ixdalor.GraphQL.RenameEntryMutationDocument.Instance,
                variables,
                null,
                global::StrawberryShake.RequestStrategy.Default);
        }

        /// <summary>
        /// Rejects null before formatting because $sri is non-null in the schema. The exception's
        /// parameter name is "value", not "sri".
        /// </summary>
        private object? FormatSri(string value)
        {
            if (value is null)
            {
                throw new global::System.ArgumentNullException(nameof(value));
            }

            return _agentTargetGraphqlWrapperFormatter.Format(value);
        }

        /// <summary>
        /// Rejects null because $newName is declared String!. An empty string is not checked here
        /// and is passed through to the server.
        /// </summary>
        private object? FormatNewName(string value)
        {
            if (value is null)
            {
                throw new global::System.ArgumentNullException(nameof(value));
            }

            return _stringFormatter.Format(value);
        }

        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
            => CreateRequest(variables);
    }
}
