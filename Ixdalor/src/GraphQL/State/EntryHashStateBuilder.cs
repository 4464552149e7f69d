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
    /// Builds the result of fetching the hash state of a single folder entry
    /// </summary>
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class EntryHashStateBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.IEntryHashStateResult>
    {
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::Ixdalor.GraphQL.FileHashState> _fileHashStateParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::System.Guid> _uUIDParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::System.String> _stringParser;

        public EntryHashStateBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IEntryHashStateResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory
                ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));


            _fileHashStateParser = serializerResolver
                .GetLeafValueParser<global::System.String, global::Ixdalor.GraphQL.FileHashState>(
                    "FileHashState")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `FileHashState` found.");

            _uUIDParser = serializerResolver
                .GetLeafValueParser<global::System.String, global::System.Guid>(
                    "UUID")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `UUID` found.");

            _stringParser = serializerResolver
                .GetLeafValueParser<global::System.String, global::System.String>(
                    "String")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `String` found.");
        }

        /// <inheritdoc />
        protected override global::StrawberryShake.IOperationResultDataFactory<
            global::Ixdalor.GraphQL.IEntryHashStateResult> ResultDataFactory { get; }

        /// <inheritdoc />
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(JsonElement obj)
        {
            return new global::Ixdalor.GraphQL.State.EntryHashStateResultInfo(
                (Deserialize_NonNullableIEntryHashState_Entry(obj.GetPropertyOrNull("entry"))));
        }


        private global::Ixdalor.GraphQL.State.FolderEntryData Deserialize_NonNullableIEntryHashState_Entry(global::System.Text.Json.JsonElement? obj)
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
                case "FolderEntry":
                    return new global::Ixdalor.GraphQL.State.FolderEntryData(
                        __typename,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        (Deserialize_NonNullableString(obj.GetPropertyOrNull("id"))),
                        null,
                        null,
                        null,
                        (Deserialize_FileHashState(obj.GetPropertyOrNull("hashState"))),
                        null);
                default:
                    throw new global::System.NotSupportedException();
            }
        }

        private global::System.String Deserialize_NonNullableString(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }


            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _stringParser.Parse(obj.Value.GetString());
        }


        private global::Ixdalor.GraphQL.FileHashState? Deserialize_FileHashState(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }


            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            return _fileHashStateParser.Parse(obj.Value.GetString());
        }

    }
}
