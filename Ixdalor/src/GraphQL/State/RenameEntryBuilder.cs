using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class RenameEntryBuilder
        : global::StrawberryShake.OperationResultBuilder<IRenameEntryResult>
    {
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            global::System.String,
            global::System.String
        > _agentTargetGraphqlWrapperParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            global::System.String,
            global::System.String
        > _stringParser;

        public RenameEntryBuilder(
            global::StrawberryShake.IOperationResultDataFactory<
                global::Ixdalor.GraphQL.IRenameEntryResult
            > resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver
        )
        {
            ResultDataFactory =
                resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            _agentTargetGraphqlWrapperParser =
                serializerResolver.GetLeafValueParser<
                    global::System.String,
                    global::System.String
                >("AgentTargetGraphqlWrapper")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `AgentTargetGraphqlWrapper` found."
                );
            _stringParser =
                serializerResolver.GetLeafValueParser<global::System.String, global::System.String>(
                    "String"
                )
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `String` found."
                );
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<
            global::Ixdalor.GraphQL.IRenameEntryResult
        > ResultDataFactory { get; }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(
            global::System.Text.Json.JsonElement obj
        )
        {
            return new global::Ixdalor.GraphQL.State.RenameEntryResultInfo(
                Deserialize_NonNullableIRenameEntry_Files(obj.GetPropertyOrNull("files"))
            );
        }

        private global::Ixdalor.GraphQL.State.FilesMutationsData Deserialize_NonNullableIRenameEntry_Files(
            global::System.Text.Json.JsonElement? obj
        )
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String __typename;
            global::System.Text.Json.JsonElement jsonElement = obj.Value;
            if (jsonElement.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            __typename = jsonElement.GetProperty("__typename").GetString();
            if (__typename?.Equals("FilesMutations", global::System.StringComparison.Ordinal) == true)
            {
                global::Ixdalor.GraphQL.State.FolderEntryData rename = Deserialize_NonNullableIRenameEntry_Files_Rename(
                    obj.GetPropertyOrNull("rename")
                );
                return new global::Ixdalor.GraphQL.State.FilesMutationsData(
                    __typename,
                    rename,
                    default
                );
            }

            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.FolderEntryData Deserialize_NonNullableIRenameEntry_Files_Rename(
            global::System.Text.Json.JsonElement? obj
        )
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String __typename;
            global::System.Text.Json.JsonElement jsonElement = obj.Value;
            if (jsonElement.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            __typename = jsonElement.GetProperty("__typename").GetString();
            if (__typename?.Equals("FolderEntry", global::System.StringComparison.Ordinal) == true)
            {
                global::System.String __typename0 = __typename;
                global::System.String sri = Deserialize_NonNullableString(
                    obj.GetPropertyOrNull("sri")
                );
                return new global::Ixdalor.GraphQL.State.FolderEntryData(
                    __typename0,
                    default,
                    default,
                    default,
                    default,
                    default,
                    default,
                    sri,
                    default,
                    default,
                    default,
                    default,
                    default,
                    default,
                    default,
                    default,
                    default
                );
            }

            throw new global::System.NotSupportedException();
        }

        private global::System.String Deserialize_NonNullableString(
            global::System.Text.Json.JsonElement? obj
        )
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _stringParser.Parse(obj.Value.GetString()!);
        }
    }
}
