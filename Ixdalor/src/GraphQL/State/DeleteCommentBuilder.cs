/*
 * Turns the JSON data of a delete-comment GraphQL response into a DeleteCommentResultInfo.
 * BuildData starts at "messages" and reads its "delete" object. It keeps only the message's
 * typename, "id" and "parentId", and leaves every other constructor slot at its default. Both UUID
 * values go through one parser, which the constructor looks up once from the serializer resolver
 * and shares across all calls.
 */
using System;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State;

[global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public class DeleteCommentBuilder : global::StrawberryShake.OperationResultBuilder<IDeleteCommentResult>
{
    private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::System.Guid> _uUIDParser;

    public DeleteCommentBuilder(
        global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IDeleteCommentResult> resultDataFactory,
        global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
    {
        ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
        // Fails at construction if no "UUID" serializer is registered, rather than on the first
        // response that holds an id.
        _uUIDParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.Guid>("UUID") ?? throw new global::System.ArgumentException("No serializer for type `UUID` found.");
    }

    protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IDeleteCommentResult> ResultDataFactory { get; }

    protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
    {
        // A missing or null "messages" property throws, because the nested reader treats this
        // field as non-nullable.
        return new DeleteCommentResultInfo(Deserialize_NonNullableIDeleteComment_Messages(obj.GetPropertyOrNull("messages")));
    }

    private global::Ixdalor.GraphQL.State.MessageMutationsData Deserialize_NonNullableIDeleteComment_Messages(global::System.Text.Json.JsonElement? obj)
    {
        if (obj is null)
        {
            throw new global::System.ArgumentNullException();
        }

        string typename;

        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new global::System.ArgumentNullException();
        }

        // GetProperty throws if "__typename" is absent, so every object in the response must carry
        // its type name for this reader to pick a case.
        typename = obj.Value.GetProperty("__typename").GetString()!;

        // Ordinal match: any other typename, including a different casing, falls through to
        // NotSupportedException.
        if (typename?.Equals("MessageMutations", global::System.StringComparison.Ordinal) == true)
        {
            // Only the "delete" slot is filled; the other positions stay default because this
            // operation does not ask for them.
            return new global::Ixdalor.GraphQL.State.MessageMutationsData(
                typename,
                default,
                default,
                Deserialize_NonNullableIDeleteComment_Messages_Delete(obj.GetPropertyOrNull("delete")),
                default,
                default,
                default);
        }

        throw new global::System.NotSupportedException();
    }

    private global::Ixdalor.GraphQL.State.MessageData Deserialize_NonNullableIDeleteComment_Messages_Delete(global::System.Text.Json.JsonElement? obj)
    {
        if (obj is null)
        {
            throw new global::System.ArgumentNullException();
        }

        string typename;

        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new global::System.ArgumentNullException();
        }

        typename = obj.Value.GetProperty("__typename").GetString()!;

        if (typename?.Equals("Message", global::System.StringComparison.Ordinal) == true)
        {
            return new global::Ixdalor.GraphQL.State.MessageData(
                typename,
                Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                Deserialize_Guid(obj.GetPropertyOrNull("parentId")),
                default,
                default,
                default,
                default,
                default,
                default,
                default,
                default,
                default,
                default,
                default,
                default,
                default,
                default);
        }

        // A "delete" object whose typename is not "Message" is rejected here rather than read as a
        // message.
        throw new global::System.NotSupportedException();
    }

    private global::System.Guid Deserialize_NonNullableGuid(global::System.Text.Json.JsonElement? obj)
    {
        if (obj is null)
        {
            throw new global::System.ArgumentNullException();
        }

        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            throw new global::System.ArgumentNullException();
        }

        // The "!" only silences the nullable warning; any parse failure still comes from the
        // parser itself.
        return _uUIDParser.Parse(obj.Value.GetString())!;
    }

    private global::System.Guid? Deserialize_Guid(global::System.Text.Json.JsonElement? obj)
    {
        if (obj is null)
        {
            // Both an absent property and an explicit JSON null map to a null Guid.
            return default;
        }

        if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
        {
            return default;
        }

        return _uUIDParser.Parse(obj.Value.GetString());
    }
}
