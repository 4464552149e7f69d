using System;
using System.Text.Json;
using System.Diagnostics.CodeAnalysis;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// A synchronous and optimized result parser.
    /// </summary>
    [SuppressMessage(
        "Minor Code Smell",
        "S3776:Refactor this method to reduce its Cognitive Complexity",
        Justification = "Generated code")]
    [SuppressMessage(
        "Minor Code Smell", "S1541: Methods and properties should not be too complex", Justification = "Generated code")]
    [SuppressMessage("Major Code Smell", "S1854: Useless assignments should not be made", Justification = "Generated code")]
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateCommentBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.IUpdateCommentResult>
    {
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.AnnotationTool> _annotationToolParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, string> _stringParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<bool, bool> _booleanParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<long, long> _longParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<int, int> _intParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<double, double> _floatParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.DateTimeOffset> _dateTimeParser;

        public UpdateCommentBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IUpdateCommentResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory ??
                throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            _annotationToolParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.AnnotationTool>("AnnotationTool") ??
                throw new ArgumentException("No serializer for type `AnnotationTool` found.");
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID") ??
                throw new ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, string>("String") ??
                throw new ArgumentException("No serializer for type `String` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<bool, bool>("Boolean") ??
                throw new ArgumentException("No serializer for type `Boolean` found.");
            _longParser = serializerResolver.GetLeafValueParser<long, long>("Long") ??
                throw new ArgumentException("No serializer for type `Long` found.");
            _intParser = serializerResolver.GetLeafValueParser<int, int>("Int") ??
                throw new ArgumentException("No serializer for type `Int` found.");
            _floatParser = serializerResolver.GetLeafValueParser<double, double>("Float") ??
                throw new ArgumentException("No serializer for type `Float` found.");
            _dateTimeParser = serializerResolver.GetLeafValueParser<string, global::System.DateTimeOffset>("DateTime") ??
                throw new ArgumentException("No serializer for type `DateTime` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<IUpdateCommentResult> ResultDataFactory { get; }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
        {
            return new global::Ixdalor.GraphQL.State.UpdateCommentResultInfo(
                Deserialize_NonNullableIUpdateComment_Messages(obj.GetPropertyOrNull("messages")));
        }

        private global::Ixdalor.GraphQL.State.MessageMutationsData Deserialize_NonNullableIUpdateComment_Messages(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typenameValue;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                __typenameValue =
                    obj.Value.GetProperty("__typename").GetString();
            }

            if (__typenameValue?.Equals("MessageMutations", global::System.StringComparison.Ordinal) == true)
            {
                var __messages_0 = __typenameValue;
                global::Ixdalor.GraphQL.State.MessageData __messages_1 =
                    Deserialize_NonNullableIUpdateComment_Messages_Update(obj.GetPropertyOrNull("update"));

                return new global::Ixdalor.GraphQL.State.MessageMutationsData(__messages_0, default, default, default, default, default, __messages_1);
            }

            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.MessageData Deserialize_NonNullableIUpdateComment_Messages_Update(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typenameValue;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                __typenameValue =
                    obj.Value.GetProperty("__typename").GetString();
            }

            if (__typenameValue?.Equals("Message", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.MessageData(
                    __typenameValue,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    Deserialize_Guid(obj.GetPropertyOrNull("parentId")),
                    Deserialize_Guid(obj.GetPropertyOrNull("channelId")),
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("createdById")),
                    Deserialize_Int32(obj.GetPropertyOrNull("startTimeMs")),
                    Deserialize_Int32(obj.GetPropertyOrNull("endTimeMs")),
                    Deserialize_NonNullableDateTimeOffset(obj.GetPropertyOrNull("createdAt")),
                    Deserialize_NonNullableDateTimeOffset(obj.GetPropertyOrNull("updatedAt")),
                    Deserialize_DateTimeOffset(obj.GetPropertyOrNull("resolvedAt")),
                    Deserialize_ICreateComment_Messages_CreateComment_ResolvedBy(obj.GetPropertyOrNull("resolvedBy")),
                    Deserialize_NonNullableICreateComment_Messages_CreateComment_Creator(obj.GetPropertyOrNull("creator")),
                    Deserialize_ICreateComment_Messages_CreateComment_Channel(obj.GetPropertyOrNull("channel")),
                    Deserialize_NonNullableIRichTextBlockDataNonNullableArray(obj.GetPropertyOrNull("richText")),
                    Deserialize_ICreateComment_Messages_CreateComment_Annotations(obj.GetPropertyOrNull("annotations")),
                    Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenByNonNullableArray(obj.GetPropertyOrNull("seenBy")),
                    default);
            }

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
            else
            {
                return _uUIDParser.Parse(obj.Value.GetString()!)!;
            }
        }

        private global::System.Guid? Deserialize_Guid(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return default;
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return default;
            }
            else
            {
                return _uUIDParser.Parse(obj.Value.GetString()!)!;
            }
        }

        private int? Deserialize_Int32(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return default;
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return default;

            }
            else
            {
                return _intParser.Parse(obj.Value.GetInt32())!;            }
        }

        private global::System.DateTimeOffset Deserialize_NonNullableDateTimeOffset(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                return _dateTimeParser.Parse(obj.Value.GetString()!)!;
            }
        }

        private global::System.DateTimeOffset? Deserialize_DateTimeOffset(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return default;
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return default;
            }
            else
            {
                return _dateTimeParser.Parse(obj.Value.GetString()!)!;
            }
        }

        private global::Ixdalor.GraphQL.State.PublicUserData? Deserialize_ICreateComment_Messages_CreateComment_ResolvedBy(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return default;
            }

            string? __typenameValue;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return default;
            }
            else
            {
                __typenameValue =
                    obj.Value.GetProperty("__typename").GetString();
            }

            if (__typenameValue?.Equals("PublicUser", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.PublicUserData(
                    __typenameValue,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")),
                    default,
                    Deserialize_String(obj.GetPropertyOrNull("profilePictureUrl")),
                    default);
            }

            throw new global::System.NotSupportedException();
        }

        private string Deserialize_NonNullableString(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                return _stringParser.Parse(obj.Value.GetString()!)!;
            }
        }

        private string? Deserialize_String(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return default;
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return default;
            }
            else
            {
                return _stringParser.Parse(obj.Value.GetString()!)!;
            }
        }

        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_NonNullableICreateComment_Messages_CreateComment_Creator(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typenameValue;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                __typenameValue =
                    obj.Value.GetProperty("__typename").GetString();
            }

            if (__typenameValue?.Equals("PublicUser", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.PublicUserData(
                    __typenameValue,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")),
                    default,
                    Deserialize_String(obj.GetPropertyOrNull("profilePictureUrl")),
                    default);
            }

            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.ChannelData? Deserialize_ICreateComment_Messages_CreateComment_Channel(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return default;
            }

            string? __typenameValue;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return default;
            }
            else
            {
                __typenameValue =
                    obj.Value.GetProperty("__typename").GetString();
            }

            if (__typenameValue?.Equals("Channel", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.ChannelData(
                    __typenameValue,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableICreateComment_Messages_CreateComment_Channel_MembersNonNullableArray(obj.GetPropertyOrNull("members")));
            }

            throw new global::System.NotSupportedException();
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PublicUserData> Deserialize_NonNullableICreateComment_Messages_CreateComment_Channel_MembersNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.PublicUserData>();

                foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
                {
                    list.Add(Deserialize_NonNullableICreateComment_Messages_CreateComment_Channel_Members(element));
                }

                return list;
            }
        }

        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_NonNullableICreateComment_Messages_CreateComment_Channel_Members(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typenameValue;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                __typenameValue =
                    obj.Value.GetProperty("__typename").GetString();
            }

            if (__typenameValue?.Equals("PublicUser", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.PublicUserData(
                    __typenameValue,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")),
                    default,
                    Deserialize_String(obj.GetPropertyOrNull("profilePictureUrl")),
                    default);
            }

            throw new global::System.NotSupportedException();
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IRichTextBlockData> Deserialize_NonNullableIRichTextBlockDataNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.IRichTextBlockData>();

                foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
                {
                    list.Add(Deserialize_NonNullableIRichTextBlockData(element));
                }

                return list;
            }
        }

        private global::Ixdalor.GraphQL.State.IRichTextBlockData Deserialize_NonNullableIRichTextBlockData(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typenameValue;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                __typenameValue =
                    obj.Value.GetProperty("__typename").GetString();
            }

            if (__typenameValue?.Equals("TextBlock", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.TextBlockData(
                    __typenameValue,
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("content")),
                    Deserialize_String(obj.GetPropertyOrNull("href")),
                    Deserialize_ICreateComment_Messages_CreateComment_RichText_Annotations(obj.GetPropertyOrNull("annotations")));
            }

            if (__typenameValue?.Equals("AttachmentBlock", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.AttachmentBlockData(
                    __typenameValue,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("filename")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("filetype")),
                    Deserialize_NonNullableInt64(obj.GetPropertyOrNull("sizeBytes")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("s3Key")));
            }

            if (__typenameValue?.Equals("ListItemBlock", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.ListItemBlockData(
                    __typenameValue,
                    Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("ordered")),
                    Deserialize_NonNullableIRichTextBlockDataNonNullableArray(obj.GetPropertyOrNull("items")));
            }

            if (__typenameValue?.Equals("MentionBlock", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.MentionBlockData(
                    __typenameValue,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("userId")),
                    Deserialize_ICreateComment_Messages_CreateComment_RichText_User(obj.GetPropertyOrNull("user")));
            }

            if (__typenameValue?.Equals("SriReferenceBlock", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.SriReferenceBlockData(
                    __typenameValue,
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("sri")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")),
                    Deserialize_NonNullableInt64(obj.GetPropertyOrNull("fileSize")));
            }

            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.AnnotationsData? Deserialize_ICreateComment_Messages_CreateComment_RichText_Annotations(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return default;
            }

            string? __typenameValue;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return default;
            }
            else
            {
                __typenameValue =
                    obj.Value.GetProperty("__typename").GetString();
            }

            if (__typenameValue?.Equals("Annotations", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.AnnotationsData(
                    __typenameValue,
                    Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("bold")),
                    Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("italic")),
                    Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("strikethrough")),
                    Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("underline")),
                    Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("code")));
            }

            throw new global::System.NotSupportedException();
        }

        private bool Deserialize_NonNullableBoolean(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                return _booleanParser.Parse(obj.Value.GetBoolean())!;            }
        }

        private long Deserialize_NonNullableInt64(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                return _longParser.Parse(obj.Value.GetInt64())!;            }
        }

        private global::Ixdalor.GraphQL.State.PublicUserData? Deserialize_ICreateComment_Messages_CreateComment_RichText_User(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return default;
            }

            string? __typenameValue;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return default;
            }
            else
            {
                __typenameValue =
                    obj.Value.GetProperty("__typename").GetString();
            }

            if (__typenameValue?.Equals("PublicUser", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.PublicUserData(
                    __typenameValue,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")),
                    default,
                    Deserialize_String(obj.GetPropertyOrNull("profilePictureUrl")),
                    default);
            }

            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.AnnotationSetData? Deserialize_ICreateComment_Messages_CreateComment_Annotations(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return default;
            }

            string? __typenameValue;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return default;
            }
            else
            {
                __typenameValue =
                    obj.Value.GetProperty("__typename").GetString();
            }

            if (__typenameValue?.Equals("AnnotationSet", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.AnnotationSetData(
                    __typenameValue,
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("version")),
                    Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_ShapesNonNullableArray(obj.GetPropertyOrNull("shapes")));
            }

            throw new global::System.NotSupportedException();
        }

        private int Deserialize_NonNullableInt32(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                return _intParser.Parse(obj.Value.GetInt32())!;            }
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationShapeData> Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_ShapesNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.AnnotationShapeData>();

                foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
                {
                    list.Add(Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes(element));
                }

                return list;
            }
        }

        private global::Ixdalor.GraphQL.State.AnnotationShapeData Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typenameValue;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                __typenameValue =
                    obj.Value.GetProperty("__typename").GetString();
            }

            if (__typenameValue?.Equals("AnnotationShape", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.AnnotationShapeData(
                    __typenameValue,
                    Deserialize_NonNullableAnnotationTool(obj.GetPropertyOrNull("tool")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("color")),
                    Deserialize_NonNullableDouble(obj.GetPropertyOrNull("strokeWidth")),
                    Deserialize_NonNullableIAnnotationGeometryData(obj.GetPropertyOrNull("geometry")));
            }

            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.AnnotationTool Deserialize_NonNullableAnnotationTool(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                return _annotationToolParser.Parse(obj.Value.GetString()!)!;
            }
        }

        private double Deserialize_NonNullableDouble(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                return _floatParser.Parse(obj.Value.GetDouble())!;            }
        }

        private global::Ixdalor.GraphQL.State.IAnnotationGeometryData Deserialize_NonNullableIAnnotationGeometryData(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typenameValue;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                __typenameValue =
                    obj.Value.GetProperty("__typename").GetString();
            }

            if (__typenameValue?.Equals("PathGeometry", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.PathGeometryData(
                    __typenameValue,
                    Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PointsNonNullableArray(obj.GetPropertyOrNull("points")));
            }

            if (__typenameValue?.Equals("SegmentGeometry", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.SegmentGeometryData(
                    __typenameValue,
                    Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start(obj.GetPropertyOrNull("start")),
                    Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End(obj.GetPropertyOrNull("end")));
            }

            if (__typenameValue?.Equals("BoxGeometry", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.BoxGeometryData(
                    __typenameValue,
                    Deserialize_NonNullableDouble(obj.GetPropertyOrNull("x")),
                    Deserialize_NonNullableDouble(obj.GetPropertyOrNull("y")),
                    Deserialize_NonNullableDouble(obj.GetPropertyOrNull("width")),
                    Deserialize_NonNullableDouble(obj.GetPropertyOrNull("height")));
            }

            throw new global::System.NotSupportedException();
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationPointData> Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PointsNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.AnnotationPointData>();

                foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
                {
                    list.Add(Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points(element));
                }

                return list;
            }
        }

        private global::Ixdalor.GraphQL.State.AnnotationPointData Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typenameValue;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                __typenameValue =
                    obj.Value.GetProperty("__typename").GetString();
            }

            if (__typenameValue?.Equals("AnnotationPoint", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.AnnotationPointData(
                    __typenameValue,
                    Deserialize_NonNullableDouble(obj.GetPropertyOrNull("x")),
                    Deserialize_NonNullableDouble(obj.GetPropertyOrNull("y")));
            }

            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.AnnotationPointData Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typenameValue;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                __typenameValue =
                    obj.Value.GetProperty("__typename").GetString();
            }

            if (__typenameValue?.Equals("AnnotationPoint", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.AnnotationPointData(
                    __typenameValue,
                    Deserialize_NonNullableDouble(obj.GetPropertyOrNull("x")),
                    Deserialize_NonNullableDouble(obj.GetPropertyOrNull("y")));
            }

            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.AnnotationPointData Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typenameValue;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                __typenameValue =
                    obj.Value.GetProperty("__typename").GetString();
            }

            if (__typenameValue?.Equals("AnnotationPoint", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.AnnotationPointData(
                    __typenameValue,
                    Deserialize_NonNullableDouble(obj.GetPropertyOrNull("x")),
                    Deserialize_NonNullableDouble(obj.GetPropertyOrNull("y")));
            }

            throw new global::System.NotSupportedException();
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.MessageSeenReceiptData> Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenByNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.MessageSeenReceiptData>();

                foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
                {
                    list.Add(Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenBy(element));
                }

                return list;
            }
        }

        private global::Ixdalor.GraphQL.State.MessageSeenReceiptData Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenBy(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typenameValue;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                __typenameValue =
                    obj.Value.GetProperty("__typename").GetString();
            }

            if (__typenameValue?.Equals("MessageSeenReceipt", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.MessageSeenReceiptData(
                    __typenameValue,
                    Deserialize_NonNullableDateTimeOffset(obj.GetPropertyOrNull("seenAt")),
                    Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenBy_User(obj.GetPropertyOrNull("user")));
            }

            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenBy_User(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typenameValue;

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                __typenameValue =
                    obj.Value.GetProperty("__typename").GetString();
            }

            if (__typenameValue?.Equals("PublicUser", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.PublicUserData(
                    __typenameValue,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")),
                    default,
                    default,
                    default);
            }

            throw new global::System.NotSupportedException();
        }
    }
}
