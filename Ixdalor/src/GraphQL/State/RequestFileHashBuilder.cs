using StrawberryShake;
using StrawberryShake.Serialization;
using System;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.Text.Json;
using StrawberryShake.Json;
namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Requests a file hash computation for a specific entry
    /// </summary>
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class RequestFileHashBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.IRequestFileHashResult>
    {
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::Ixdalor.GraphQL.FileHashState> _fileHashStateParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::System.String> _agentTargetGraphqlWrapperParser;

        public RequestFileHashBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IRequestFileHashResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory
                ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));


            _fileHashStateParser = serializerResolver
                .GetLeafValueParser<global::System.String, global::Ixdalor.GraphQL.FileHashState>(
                    "FileHashState")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `FileHashState` found.");

            _agentTargetGraphqlWrapperParser = serializerResolver
                .GetLeafValueParser<global::System.String, global::System.String>(
                    "AgentTargetGraphqlWrapper")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `AgentTargetGraphqlWrapper` found.");
        }

        /// <inheritdoc />
        protected override global::StrawberryShake.IOperationResultDataFactory<
            global::Ixdalor.GraphQL.IRequestFileHashResult> ResultDataFactory { get; }

        /// <inheritdoc />
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(JsonElement obj)
        {
            return new global::Ixdalor.GraphQL.State.RequestFileHashResultInfo(
                (Deserialize_NonNullableIRequestFileHash_Files(obj.GetPropertyOrNull("files"))));
        }


        private global::Ixdalor.GraphQL.State.FilesMutationsData Deserialize_NonNullableIRequestFileHash_Files(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }


            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }


            var __typename = obj.Value.GetProperty("__typename").GetString();
            switch (__typename)
            {
                case "FilesMutations":
                    return new global::Ixdalor.GraphQL.State.FilesMutationsData(
                        __typename,
                        null,
                        (Deserialize_NonNullableFileHashState(obj.GetPropertyOrNull("requestFileHash"))));
                default:
                    throw new global::System.NotSupportedException();
            }
        }

        private global::Ixdalor.GraphQL.FileHashState Deserialize_NonNullableFileHashState(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }


            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _fileHashStateParser.Parse(obj.Value.GetString());
        }
    }
}
