/*
 * Turns the JSON data of a createComment mutation response into a tree of state data objects.
 * BuildData reads the "messages" property, and a chain of private Deserialize_ methods each handle
 * one field. Nested objects are dispatched on their "__typename" with an ordinal string compare,
 * arrays are built element by element, and scalar leaves go through leaf parsers that the
 * constructor resolves once by GraphQL scalar name. Readers named NonNullable throw
 * ArgumentNullException when the property is absent or JSON null, the others return null, and an
 * unrecognised typename throws NotSupportedException. The rich text reader recurses for list
 * items, and the parser fields are the only shared state.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Result builder for the create-comment operation; the generic argument ties it to
    /// ICreateCommentResult, and its only state is the factory and the readonly parsers set in the
    /// constructor, so one instance can read many responses.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateCommentBuilder
        : global::StrawberryShake.OperationResultBuilder<ICreateCommentResult>
    {
        /// <summary>
        /// Each parser turns the raw JSON value (first type argument) into the client value (second
        /// type argument); the String-keyed parsers receive the output of GetString, while the
        /// numeric and Boolean parsers receive a value JsonElement has already converted.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<System.String, AnnotationTool> _annotationToolParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<System.String, System.String> _stringParser;
        /// <summary>
        /// Used for every Guid field, required or optional, including ids nested in users,
        /// channels, attachments and mentions.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<System.String, System.Guid> _uUIDParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<System.Int32, System.Int32> _intParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<System.Boolean, System.Boolean> _booleanParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<System.Int64, System.Int64> _longParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<System.Double, System.Double> _floatParser;
        /// <summary>
        /// Shared by the required createdAt, updatedAt and seenAt readers and the optional
        /// resolvedAt reader; which text formats are accepted depends on the resolved parser.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<System.String, System.DateTimeOffset> _dateTimeParser;

        /// <summary>
        /// Resolves every leaf parser up front, so a missing registration fails here with
        /// ArgumentException rather than on the first response that contains that scalar.
        /// </summary>
        public CreateCommentBuilder(
            global::StrawberryShake.IOperationResultDataFactory<ICreateCommentResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // A null factory is rejected at once with ArgumentNullException, before any parser
            // lookup runs.
            ResultDataFactory = resultDataFactory ??
                throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            // Each lookup uses the same null-coalescing throw pattern; the first scalar name with
            // no registered parser throws, and the lookups after it never run.
            _annotationToolParser = serializerResolver.GetLeafValueParser<System.String, AnnotationTool>("AnnotationTool") ??
                throw new global::System.ArgumentException("No serializer for type `AnnotationTool` found.");
            _stringParser = serializerResolver.GetLeafValueParser<System.String, System.String>("String") ??
                throw new global::System.ArgumentException("No serializer for type `String` found.");
            _uUIDParser = serializerResolver.GetLeafValueParser<System.String, System.Guid>("UUID") ??
                throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _intParser = serializerResolver.GetLeafValueParser<System.Int32, System.Int32>("Int") ??
                throw new global::System.ArgumentException("No serializer for type `Int` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<System.Boolean, System.Boolean>("Boolean") ??
                throw new global::System.ArgumentException("No serializer for type `Boolean` found.");
            _longParser = serializerResolver.GetLeafValueParser<System.Int64, System.Int64>("Long") ??
                throw new global::System.ArgumentException("No serializer for type `Long` found.");
            _floatParser = serializerResolver.GetLeafValueParser<System.Double, System.Double>("Float") ??
                throw new global::System.ArgumentException("No serializer for type `Float` found.");
            _dateTimeParser = serializerResolver.GetLeafValueParser<System.String, System.DateTimeOffset>("DateTime") ??
                throw new global::System.ArgumentException("No serializer for type `DateTime` found.");
        }

        /// <summary>
        /// Handed to the base OperationResultBuilder, which uses it together with the info object
        /// returned by BuildData.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataFactory<ICreateCommentResult>
            ResultDataFactory { get; }

        /// <summary>
        /// obj is the response's data object; if "messages" is missing or null, the nested reader
        /// throws ArgumentNullException, so no result info is created for such a response.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(
            global::System.Text.Json.JsonElement obj)
        {
            return new CreateCommentResultInfo(Deserialize_NonNullableICreateComment_Messages(obj.GetPropertyOrNull("messages")));
        }

        /// <summary>
        /// Reads the required "messages" object; obj is null when GetPropertyOrNull found no such
        /// property.
        /// </summary>
        private global::Ixdalor.GraphQL.State.MessageMutationsData Deserialize_NonNullableICreateComment_Messages(global::System.Text.Json.JsonElement? obj)
        {
            // Absent property: the field is required, so reading stops here.
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            string typeName;

            // Present but JSON null is treated the same way as absent.
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            // GetProperty throws KeyNotFoundException when "__typename" is missing, and GetString
            // throws InvalidOperationException when it is not a string; for a JSON null it returns
            // null, which the ! operator only hides from the compiler.
            typeName = obj.Value.GetProperty("__typename").GetString()!;

            // The ?? false sends a null typename to the NotSupportedException below instead of
            // throwing NullReferenceException; the ordinal compare means "messageMutations" would
            // not match.
            if (typeName?.Equals("MessageMutations", global::System.StringComparison.Ordinal) ?? false)
            {
                // Only createComment is read from the JSON; the remaining constructor slots get
                // null or default, so the data built here carries nothing but the new comment.
                return new global::Ixdalor.GraphQL.State.MessageMutationsData(typeName, this.Deserialize_NonNullableICreateComment_Messages_CreateComment(obj.GetPropertyOrNull("createComment")), null, null, default, null, null);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Reads the created Message object; like every object reader in this class it checks
        /// absence, then JSON null, then the typename before reading any field.
        /// </summary>
        private global::Ixdalor.GraphQL.State.MessageData Deserialize_NonNullableICreateComment_Messages_CreateComment(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            string typeName;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            typeName = obj.Value.GetProperty("__typename").GetString()!;

            if (typeName?.Equals("Message", global::System.StringComparison.Ordinal) ?? false)
            {
                // Arguments are evaluated left to right, so the first bad field decides the
                // exception: a response missing "id" throws ArgumentNullException before
                // "parentId" is looked at. id, createdById, createdAt, updatedAt, creator,
                // richText and seenBy are required; parentId, channelId, startTimeMs, endTimeMs,
                // resolvedAt, resolvedBy, channel and annotations may be absent or null. The last
                // slot is always passed null.
                return new global::Ixdalor.GraphQL.State.MessageData(typeName, this.Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")), this.Deserialize_Guid(obj.GetPropertyOrNull("parentId")), this.Deserialize_Guid(obj.GetPropertyOrNull("channelId")), this.Deserialize_NonNullableGuid(obj.GetPropertyOrNull("createdById")), this.Deserialize_Int32(obj.GetPropertyOrNull("startTimeMs")), this.Deserialize_Int32(obj.GetPropertyOrNull("endTimeMs")), this.Deserialize_NonNullableDateTimeOffset(obj.GetPropertyOrNull("createdAt")), this.Deserialize_NonNullableDateTimeOffset(obj.GetPropertyOrNull("updatedAt")), this.Deserialize_DateTimeOffset(obj.GetPropertyOrNull("resolvedAt")), this.Deserialize_ICreateComment_Messages_CreateComment_ResolvedBy(obj.GetPropertyOrNull("resolvedBy")), this.Deserialize_NonNullableICreateComment_Messages_CreateComment_Creator(obj.GetPropertyOrNull("creator")), this.Deserialize_ICreateComment_Messages_CreateComment_Channel(obj.GetPropertyOrNull("channel")), this.Deserialize_NonNullableIRichTextBlockDataNonNullableArray(obj.GetPropertyOrNull("richText")), this.Deserialize_ICreateComment_Messages_CreateComment_Annotations(obj.GetPropertyOrNull("annotations")), this.Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenByNonNullableArray(obj.GetPropertyOrNull("seenBy")), null);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required UUID: absent or JSON null throws ArgumentNullException, otherwise the string
        /// value goes to the UUID parser.
        /// </summary>
        private System.Guid Deserialize_NonNullableGuid(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            // GetString throws InvalidOperationException when the JSON value is not a string, for
            // example a bare number, before the parser ever sees it.
            return _uUIDParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Optional UUID: absent and JSON null both yield null, so callers cannot tell the two
        /// cases apart.
        /// </summary>
        private System.Guid? Deserialize_Guid(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            return _uUIDParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Optional 32-bit integer used for startTimeMs and endTimeMs; absent or JSON null yields
        /// null.
        /// </summary>
        private System.Int32? Deserialize_Int32(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            // GetInt32 does the range check: 1500 passes through as 1500, while 2147483648 or 1.5
            // throw FormatException and a string value throws InvalidOperationException.
            return _intParser.Parse(obj.Value.GetInt32());
        }

        /// <summary>
        /// Required timestamp; the JSON string is converted by the DateTime parser, and absent or
        /// JSON null throws ArgumentNullException.
        /// </summary>
        private System.DateTimeOffset Deserialize_NonNullableDateTimeOffset(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _dateTimeParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Optional timestamp used for resolvedAt; a missing or null value yields null rather than
        /// throwing.
        /// </summary>
        private System.DateTimeOffset? Deserialize_DateTimeOffset(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            return _dateTimeParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Optional PublicUser for resolvedBy: absent or null yields null, but a present object
        /// with any typename other than "PublicUser" still throws NotSupportedException.
        /// </summary>
        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_ICreateComment_Messages_CreateComment_ResolvedBy(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }

            string typeName;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            typeName = obj.Value.GetProperty("__typename").GetString()!;

            if (typeName?.Equals("PublicUser", global::System.StringComparison.Ordinal) ?? false)
            {
                // id and displayName are required and profilePictureUrl is optional; the third and
                // last constructor slots are not read from the JSON and are passed null.
                return new global::Ixdalor.GraphQL.State.PublicUserData(typeName, this.Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")), this.Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")), null, this.Deserialize_String(obj.GetPropertyOrNull("profilePictureUrl")), null);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required string: the JSON string passes through the String parser, so absent or JSON
        /// null throws while an empty string "" is accepted.
        /// </summary>
        private System.String Deserialize_NonNullableString(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _stringParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Optional string, used for href and profilePictureUrl; absent or JSON null gives null.
        /// </summary>
        private System.String? Deserialize_String(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            return _stringParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Same field set as the resolvedBy reader, but the creator is required, so absent or JSON
        /// null throws ArgumentNullException instead of returning null.
        /// </summary>
        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_NonNullableICreateComment_Messages_CreateComment_Creator(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            string typeName;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            typeName = obj.Value.GetProperty("__typename").GetString()!;

            if (typeName?.Equals("PublicUser", global::System.StringComparison.Ordinal) ?? false)
            {
                return new global::Ixdalor.GraphQL.State.PublicUserData(typeName, this.Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")), this.Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")), null, this.Deserialize_String(obj.GetPropertyOrNull("profilePictureUrl")), null);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Optional channel: absent or null yields null, but once a Channel object is present its
        /// id and members become required.
        /// </summary>
        private global::Ixdalor.GraphQL.State.ChannelData Deserialize_ICreateComment_Messages_CreateComment_Channel(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }

            string typeName;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            typeName = obj.Value.GetProperty("__typename").GetString()!;

            if (typeName?.Equals("Channel", global::System.StringComparison.Ordinal) ?? false)
            {
                // members goes through the required array reader, so a channel with "members":
                // null fails even though the channel itself is optional.
                return new global::Ixdalor.GraphQL.State.ChannelData(typeName, this.Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")), this.Deserialize_NonNullableICreateComment_Messages_CreateComment_Channel_MembersNonNullableArray(obj.GetPropertyOrNull("members")));
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required array of channel members; absent or JSON null throws ArgumentNullException.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PublicUserData> Deserialize_NonNullableICreateComment_Messages_CreateComment_Channel_MembersNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            // A fresh list per call; an empty JSON array yields an empty list, not null.
            var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.PublicUserData>();
            // EnumerateArray throws InvalidOperationException when the value is not a JSON array,
            // for example a single object.
            foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
            {
                // Each element is required: a null entry in the array throws ArgumentNullException
                // from the element reader and discards the list built so far.
                list.Add(Deserialize_NonNullableICreateComment_Messages_CreateComment_Channel_Members(element));
            }

            return list;
        }

        /// <summary>
        /// Reads one channel member; the element passed from the array is never absent, so only
        /// JSON null, a missing typename or a wrong typename can fail here.
        /// </summary>
        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_NonNullableICreateComment_Messages_CreateComment_Channel_Members(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            string typeName;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            typeName = obj.Value.GetProperty("__typename").GetString()!;

            if (typeName?.Equals("PublicUser", global::System.StringComparison.Ordinal) ?? false)
            {
                return new global::Ixdalor.GraphQL.State.PublicUserData(typeName, this.Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")), this.Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")), null, this.Deserialize_String(obj.GetPropertyOrNull("profilePictureUrl")), null);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required array of rich text blocks; it is used for the message's richText and again for
        /// the items of each list item block.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IRichTextBlockData> Deserialize_NonNullableIRichTextBlockDataNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.IRichTextBlockData>();
            foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
            {
                // Element order is kept, and each element is dispatched by typename in the block
                // reader.
                list.Add(Deserialize_NonNullableIRichTextBlockData(element));
            }

            return list;
        }

        /// <summary>
        /// Rich text block union: the typename is compared against five names in turn, and a name
        /// outside that set, including a different casing such as "textBlock", throws
        /// NotSupportedException.
        /// </summary>
        private global::Ixdalor.GraphQL.State.IRichTextBlockData Deserialize_NonNullableIRichTextBlockData(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            string typeName;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            typeName = obj.Value.GetProperty("__typename").GetString()!;

            // A TextBlock needs content; href and annotations may be absent or null.
            if (typeName?.Equals("TextBlock", global::System.StringComparison.Ordinal) ?? false)
            {
                return new global::Ixdalor.GraphQL.State.TextBlockData(typeName, this.Deserialize_NonNullableString(obj.GetPropertyOrNull("content")), this.Deserialize_String(obj.GetPropertyOrNull("href")), this.Deserialize_ICreateComment_Messages_CreateComment_RichText_Annotations(obj.GetPropertyOrNull("annotations")));
            }

            if (typeName?.Equals("AttachmentBlock", global::System.StringComparison.Ordinal) ?? false)
            {
                // All five attachment fields are required; sizeBytes is read as Int64, so a value
                // such as 3000000000 is accepted here although it would overflow the Int32 reader.
                return new global::Ixdalor.GraphQL.State.AttachmentBlockData(typeName, this.Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")), this.Deserialize_NonNullableString(obj.GetPropertyOrNull("filename")), this.Deserialize_NonNullableString(obj.GetPropertyOrNull("filetype")), this.Deserialize_NonNullableInt64(obj.GetPropertyOrNull("sizeBytes")), this.Deserialize_NonNullableString(obj.GetPropertyOrNull("s3Key")));
            }

            if (typeName?.Equals("ListItemBlock", global::System.StringComparison.Ordinal) ?? false)
            {
                // items goes back through the array reader, so nested lists recurse: a
                // ListItemBlock whose items are [TextBlock, ListItemBlock{items:[TextBlock]}]
                // yields a ListItemBlockData holding a TextBlockData and a second
                // ListItemBlockData with one TextBlockData.
                return new global::Ixdalor.GraphQL.State.ListItemBlockData(typeName, this.Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("ordered")), this.Deserialize_NonNullableIRichTextBlockDataNonNullableArray(obj.GetPropertyOrNull("items")));
            }

            if (typeName?.Equals("MentionBlock", global::System.StringComparison.Ordinal) ?? false)
            {
                // userId is required even when the nested user object is absent or null, in which
                // case the mention carries only the id.
                return new global::Ixdalor.GraphQL.State.MentionBlockData(typeName, this.Deserialize_NonNullableGuid(obj.GetPropertyOrNull("userId")), this.Deserialize_ICreateComment_Messages_CreateComment_RichText_User(obj.GetPropertyOrNull("user")));
            }

            if (typeName?.Equals("SriReferenceBlock", global::System.StringComparison.Ordinal) ?? false)
            {
                // All three fields are required, and fileSize uses the Int64 reader like
                // attachment sizes.
                return new global::Ixdalor.GraphQL.State.SriReferenceBlockData(typeName, this.Deserialize_NonNullableString(obj.GetPropertyOrNull("sri")), this.Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")), this.Deserialize_NonNullableInt64(obj.GetPropertyOrNull("fileSize")));
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Optional text formatting of a TextBlock; absent or null yields null, but a present
        /// Annotations object must carry all five flags.
        /// </summary>
        private global::Ixdalor.GraphQL.State.AnnotationsData Deserialize_ICreateComment_Messages_CreateComment_RichText_Annotations(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }

            string typeName;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            typeName = obj.Value.GetProperty("__typename").GetString()!;

            if (typeName?.Equals("Annotations", global::System.StringComparison.Ordinal) ?? false)
            {
                // bold, italic, strikethrough, underline and code are each required, so an object
                // that omits one of them throws ArgumentNullException.
                return new global::Ixdalor.GraphQL.State.AnnotationsData(typeName, this.Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("bold")), this.Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("italic")), this.Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("strikethrough")), this.Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("underline")), this.Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("code")));
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required Boolean used by the formatting flags and by ordered.
        /// </summary>
        private System.Boolean Deserialize_NonNullableBoolean(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            // GetBoolean only accepts JSON true or false; a string "true" or a number 1 throws
            // InvalidOperationException.
            return _booleanParser.Parse(obj.Value.GetBoolean());
        }

        /// <summary>
        /// Required 64-bit integer; GetInt64 rejects fractions or values outside the Int64 range
        /// with FormatException.
        /// </summary>
        private System.Int64 Deserialize_NonNullableInt64(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _longParser.Parse(obj.Value.GetInt64());
        }

        /// <summary>
        /// Optional user of a mention block, read with the same fields and null slots as the
        /// resolvedBy and creator readers.
        /// </summary>
        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_ICreateComment_Messages_CreateComment_RichText_User(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }

            string typeName;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            typeName = obj.Value.GetProperty("__typename").GetString()!;

            if (typeName?.Equals("PublicUser", global::System.StringComparison.Ordinal) ?? false)
            {
                return new global::Ixdalor.GraphQL.State.PublicUserData(typeName, this.Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")), this.Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")), null, this.Deserialize_String(obj.GetPropertyOrNull("profilePictureUrl")), null);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Optional drawing annotations on the message: absent or null yields null, while a present
        /// AnnotationSet requires version and shapes.
        /// </summary>
        private global::Ixdalor.GraphQL.State.AnnotationSetData Deserialize_ICreateComment_Messages_CreateComment_Annotations(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }

            string typeName;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            typeName = obj.Value.GetProperty("__typename").GetString()!;

            if (typeName?.Equals("AnnotationSet", global::System.StringComparison.Ordinal) ?? false)
            {
                return new global::Ixdalor.GraphQL.State.AnnotationSetData(typeName, this.Deserialize_NonNullableInt32(obj.GetPropertyOrNull("version")), this.Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_ShapesNonNullableArray(obj.GetPropertyOrNull("shapes")));
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required 32-bit integer used for the annotation set version; the conversion is the same
        /// as in the optional reader, but absent or null throws.
        /// </summary>
        private System.Int32 Deserialize_NonNullableInt32(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _intParser.Parse(obj.Value.GetInt32());
        }

        /// <summary>
        /// Required array of shapes; an empty array gives an empty list and a null entry throws.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationShapeData> Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_ShapesNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.AnnotationShapeData>();
            foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
            {
                list.Add(Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes(element));
            }

            return list;
        }

        /// <summary>
        /// Reads one shape; tool, color, strokeWidth and geometry are all required, and they are
        /// read in that order.
        /// </summary>
        private global::Ixdalor.GraphQL.State.AnnotationShapeData Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            string typeName;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            typeName = obj.Value.GetProperty("__typename").GetString()!;

            if (typeName?.Equals("AnnotationShape", global::System.StringComparison.Ordinal) ?? false)
            {
                return new global::Ixdalor.GraphQL.State.AnnotationShapeData(typeName, this.Deserialize_NonNullableAnnotationTool(obj.GetPropertyOrNull("tool")), this.Deserialize_NonNullableString(obj.GetPropertyOrNull("color")), this.Deserialize_NonNullableDouble(obj.GetPropertyOrNull("strokeWidth")), this.Deserialize_NonNullableIAnnotationGeometryData(obj.GetPropertyOrNull("geometry")));
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required enum value: the JSON string is handed to the AnnotationTool parser, which
        /// decides what happens to a name it does not know.
        /// </summary>
        private global::Ixdalor.GraphQL.AnnotationTool Deserialize_NonNullableAnnotationTool(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _annotationToolParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Required double; GetDouble also accepts integer JSON, so a strokeWidth of 2 becomes 2.0.
        /// </summary>
        private System.Double Deserialize_NonNullableDouble(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _floatParser.Parse(obj.Value.GetDouble());
        }

        /// <summary>
        /// Geometry union with three shapes; any other typename throws NotSupportedException.
        /// </summary>
        private global::Ixdalor.GraphQL.State.IAnnotationGeometryData Deserialize_NonNullableIAnnotationGeometryData(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            string typeName;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            typeName = obj.Value.GetProperty("__typename").GetString()!;

            if (typeName?.Equals("PathGeometry", global::System.StringComparison.Ordinal) ?? false)
            {
                // A path holds an ordered list of points, which may be empty.
                return new global::Ixdalor.GraphQL.State.PathGeometryData(typeName, this.Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PointsNonNullableArray(obj.GetPropertyOrNull("points")));
            }

            if (typeName?.Equals("SegmentGeometry", global::System.StringComparison.Ordinal) ?? false)
            {
                // start and end have separate readers with identical bodies, so any change to one
                // must be mirrored in the other and in the points element reader.
                return new global::Ixdalor.GraphQL.State.SegmentGeometryData(typeName, this.Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start(obj.GetPropertyOrNull("start")), this.Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End(obj.GetPropertyOrNull("end")));
            }

            if (typeName?.Equals("BoxGeometry", global::System.StringComparison.Ordinal) ?? false)
            {
                // A box needs all four doubles: x, y, width and height.
                return new global::Ixdalor.GraphQL.State.BoxGeometryData(typeName, this.Deserialize_NonNullableDouble(obj.GetPropertyOrNull("x")), this.Deserialize_NonNullableDouble(obj.GetPropertyOrNull("y")), this.Deserialize_NonNullableDouble(obj.GetPropertyOrNull("width")), this.Deserialize_NonNullableDouble(obj.GetPropertyOrNull("height")));
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required array of path points; element order is kept.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationPointData> Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PointsNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.AnnotationPointData>();
            foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
            {
                list.Add(Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points(element));
            }

            return list;
        }

        /// <summary>
        /// Reads one point; x and y are both required doubles.
        /// </summary>
        private global::Ixdalor.GraphQL.State.AnnotationPointData Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            string typeName;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            typeName = obj.Value.GetProperty("__typename").GetString()!;

            if (typeName?.Equals("AnnotationPoint", global::System.StringComparison.Ordinal) ?? false)
            {
                return new global::Ixdalor.GraphQL.State.AnnotationPointData(typeName, this.Deserialize_NonNullableDouble(obj.GetPropertyOrNull("x")), this.Deserialize_NonNullableDouble(obj.GetPropertyOrNull("y")));
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Same body as the points element reader, applied to a segment's start.
        /// </summary>
        private global::Ixdalor.GraphQL.State.AnnotationPointData Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            string typeName;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            typeName = obj.Value.GetProperty("__typename").GetString()!;

            if (typeName?.Equals("AnnotationPoint", global::System.StringComparison.Ordinal) ?? false)
            {
                return new global::Ixdalor.GraphQL.State.AnnotationPointData(typeName, this.Deserialize_NonNullableDouble(obj.GetPropertyOrNull("x")), this.Deserialize_NonNullableDouble(obj.GetPropertyOrNull("y")));
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Same body as the points element reader, applied to a segment's end.
        /// </summary>
        private global::Ixdalor.GraphQL.State.AnnotationPointData Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            string typeName;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            typeName = obj.Value.GetProperty("__typename").GetString()!;

            if (typeName?.Equals("AnnotationPoint", global::System.StringComparison.Ordinal) ?? false)
            {
                return new global::Ixdalor.GraphQL.State.AnnotationPointData(typeName, this.Deserialize_NonNullableDouble(obj.GetPropertyOrNull("x")), this.Deserialize_NonNullableDouble(obj.GetPropertyOrNull("y")));
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required array of seen receipts; a message nobody has seen must still send an empty
        /// array, because absent or null throws.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.MessageSeenReceiptData> Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenByNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.MessageSeenReceiptData>();
            foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
            {
                list.Add(Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenBy(element));
            }

            return list;
        }

        /// <summary>
        /// Reads one receipt; seenAt and user are both required.
        /// </summary>
        private global::Ixdalor.GraphQL.State.MessageSeenReceiptData Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenBy(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            string typeName;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            typeName = obj.Value.GetProperty("__typename").GetString()!;

            if (typeName?.Equals("MessageSeenReceipt", global::System.StringComparison.Ordinal) ?? false)
            {
                return new global::Ixdalor.GraphQL.State.MessageSeenReceiptData(typeName, this.Deserialize_NonNullableDateTimeOffset(obj.GetPropertyOrNull("seenAt")), this.Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenBy_User(obj.GetPropertyOrNull("user")));
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Unlike the other PublicUser readers, this one does not read profilePictureUrl; that slot
        /// is passed null along with the third and last slots.
        /// </summary>
        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenBy_User(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            string typeName;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            typeName = obj.Value.GetProperty("__typename").GetString()!;

            if (typeName?.Equals("PublicUser", global::System.StringComparison.Ordinal) ?? false)
            {
                return new global::Ixdalor.GraphQL.State.PublicUserData(typeName, this.Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")), this.Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")), null, null, null);
            }

            throw new global::System.NotSupportedException();
        }
    }
}
