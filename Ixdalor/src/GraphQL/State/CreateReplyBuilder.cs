using System;
using StrawberryShake;
using StrawberryShake.Json;
using System.Collections.Generic;
using System.Text.Json;

namespace Ixdalor.GraphQL.State
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateReplyBuilder : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.ICreateReplyResult>
    {
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::Ixdalor.GraphQL.AnnotationTool> _annotationToolParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::System.Guid> _uUIDParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::System.String> _stringParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.Boolean, global::System.Boolean> _booleanParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.Int64, global::System.Int64> _longParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.Int32, global::System.Int32> _intParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::System.DateTimeOffset> _dateTimeParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<global::System.Double, global::System.Double> _floatParser;

        public CreateReplyBuilder(global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.ICreateReplyResult> resultDataFactory, global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException("resultDataFactory");
            _annotationToolParser = serializerResolver.GetLeafValueParser<global::System.String, global::Ixdalor.GraphQL.AnnotationTool>("AnnotationTool") ?? throw new global::System.ArgumentException("No serializer for type `AnnotationTool` found.");
            _uUIDParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.Guid>("UUID") ?? throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.String>("String") ?? throw new global::System.ArgumentException("No serializer for type `String` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<global::System.Boolean, global::System.Boolean>("Boolean") ?? throw new global::System.ArgumentException("No serializer for type `Boolean` found.");
            _longParser = serializerResolver.GetLeafValueParser<global::System.Int64, global::System.Int64>("Long") ?? throw new global::System.ArgumentException("No serializer for type `Long` found.");
            _intParser = serializerResolver.GetLeafValueParser<global::System.Int32, global::System.Int32>("Int") ?? throw new global::System.ArgumentException("No serializer for type `Int` found.");
            _dateTimeParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.DateTimeOffset>("DateTime") ?? throw new global::System.ArgumentException("No serializer for type `DateTime` found.");
            _floatParser = serializerResolver.GetLeafValueParser<global::System.Double, global::System.Double>("Float") ?? throw new global::System.ArgumentException("No serializer for type `Float` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.ICreateReplyResult> ResultDataFactory { get; }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
        {
            return new CreateReplyResultInfo(Deserialize_NonNullableICreateReply_Messages(obj.GetPropertyOrNull("messages")));
        }

        private global::Ixdalor.GraphQL.State.MessageMutationsData Deserialize_NonNullableICreateReply_Messages(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            string typeName;
            typeName = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals(@"MessageMutations", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.MessageMutationsData(typeName, null, Deserialize_NonNullableICreateReply_Messages_CreateReply(obj.GetPropertyOrNull(@"createReply")), null, null, null, null);
            }
            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.MessageData Deserialize_NonNullableICreateReply_Messages_CreateReply(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            string typeName;
            typeName = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals(@"Message", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.MessageData(typeName, Deserialize_NonNullableGuid(obj.GetPropertyOrNull(@"id")), Deserialize_Guid(obj.GetPropertyOrNull(@"parentId")), Deserialize_Guid(obj.GetPropertyOrNull(@"channelId")), Deserialize_NonNullableGuid(obj.GetPropertyOrNull(@"createdById")), Deserialize_Int32(obj.GetPropertyOrNull(@"startTimeMs")), Deserialize_Int32(obj.GetPropertyOrNull(@"endTimeMs")), Deserialize_NonNullableDateTimeOffset(obj.GetPropertyOrNull(@"createdAt")), Deserialize_NonNullableDateTimeOffset(obj.GetPropertyOrNull(@"updatedAt")), Deserialize_DateTimeOffset(obj.GetPropertyOrNull(@"resolvedAt")), Deserialize_ICreateComment_Messages_CreateComment_ResolvedBy(obj.GetPropertyOrNull(@"resolvedBy")), Deserialize_NonNullableICreateComment_Messages_CreateComment_Creator(obj.GetPropertyOrNull(@"creator")), Deserialize_ICreateComment_Messages_CreateComment_Channel(obj.GetPropertyOrNull(@"channel")), Deserialize_NonNullableIRichTextBlockDataNonNullableArray(obj.GetPropertyOrNull(@"richText")), Deserialize_ICreateComment_Messages_CreateComment_Annotations(obj.GetPropertyOrNull(@"annotations")), Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenByNonNullableArray(obj.GetPropertyOrNull(@"seenBy")), null);
            }
            throw new global::System.NotSupportedException();
        }

        private global::System.Guid Deserialize_NonNullableGuid(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            return obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new System.ArgumentNullException() : _uUIDParser.Parse(obj.Value.GetString());
        }

        private global::System.Guid? Deserialize_Guid(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                return null;
            }

            return obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? null : _uUIDParser.Parse(obj.Value.GetString());
        }

        private global::System.Int32? Deserialize_Int32(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                return null;
            }

            return obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? null : _intParser.Parse(obj.Value.GetInt32());
        }

        private global::System.DateTimeOffset Deserialize_NonNullableDateTimeOffset(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            return obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new System.ArgumentNullException() : _dateTimeParser.Parse(obj.Value.GetString());
        }

        private global::System.DateTimeOffset? Deserialize_DateTimeOffset(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                return null;
            }

            return obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? null : _dateTimeParser.Parse(obj.Value.GetString());
        }

        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_ICreateComment_Messages_CreateComment_ResolvedBy(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                return null;
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            string typeName;
            typeName = obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals(@"PublicUser", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.PublicUserData(typeName, Deserialize_NonNullableGuid(obj.GetPropertyOrNull(@"id")), Deserialize_NonNullableString(obj.GetPropertyOrNull(@"displayName")), null, Deserialize_String(obj.GetPropertyOrNull(@"profilePictureUrl")), null);
            }
            throw new global::System.NotSupportedException();
        }

        private global::System.String Deserialize_NonNullableString(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            return obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new System.ArgumentNullException() : _stringParser.Parse(obj.Value.GetString());
        }

        private global::System.String Deserialize_String(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                return null;
            }

            return obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? null : _stringParser.Parse(obj.Value.GetString());
        }

        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_NonNullableICreateComment_Messages_CreateComment_Creator(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            string typeName;
            typeName = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals(@"PublicUser", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.PublicUserData(typeName, Deserialize_NonNullableGuid(obj.GetPropertyOrNull(@"id")), Deserialize_NonNullableString(obj.GetPropertyOrNull(@"displayName")), null, Deserialize_String(obj.GetPropertyOrNull(@"profilePictureUrl")), null);
            }
            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.ChannelData Deserialize_ICreateComment_Messages_CreateComment_Channel(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                return null;
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            string typeName;
            typeName = obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals(@"Channel", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.ChannelData(typeName, Deserialize_NonNullableGuid(obj.GetPropertyOrNull(@"id")), Deserialize_NonNullableICreateComment_Messages_CreateComment_Channel_MembersNonNullableArray(obj.GetPropertyOrNull(@"members")));
            }
            throw new global::System.NotSupportedException();
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PublicUserData> Deserialize_NonNullableICreateComment_Messages_CreateComment_Channel_MembersNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }

            var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.PublicUserData>();
            foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
            {
                list.Add(Deserialize_NonNullableICreateComment_Messages_CreateComment_Channel_Members(element));
            }

            return list;
        }

        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_NonNullableICreateComment_Messages_CreateComment_Channel_Members(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            string typeName;
            typeName = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals(@"PublicUser", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.PublicUserData(typeName, Deserialize_NonNullableGuid(obj.GetPropertyOrNull(@"id")), Deserialize_NonNullableString(obj.GetPropertyOrNull(@"displayName")), null, Deserialize_String(obj.GetPropertyOrNull(@"profilePictureUrl")), null);
            }
            throw new global::System.NotSupportedException();
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IRichTextBlockData> Deserialize_NonNullableIRichTextBlockDataNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }

            var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.IRichTextBlockData>();
            foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
            {
                list.Add(Deserialize_NonNullableIRichTextBlockData(element));
            }

            return list;
        }

        private global::Ixdalor.GraphQL.State.IRichTextBlockData Deserialize_NonNullableIRichTextBlockData(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            string typeName;
            typeName = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals(@"TextBlock", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.TextBlockData(typeName, Deserialize_NonNullableString(obj.GetPropertyOrNull(@"content")), Deserialize_String(obj.GetPropertyOrNull(@"href")), Deserialize_ICreateComment_Messages_CreateComment_RichText_Annotations(obj.GetPropertyOrNull(@"annotations")));
            }
            if (typeName?.Equals(@"AttachmentBlock", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.AttachmentBlockData(typeName, Deserialize_NonNullableGuid(obj.GetPropertyOrNull(@"id")), Deserialize_NonNullableString(obj.GetPropertyOrNull(@"filename")), Deserialize_NonNullableString(obj.GetPropertyOrNull(@"filetype")), Deserialize_NonNullableInt64(obj.GetPropertyOrNull(@"sizeBytes")), Deserialize_NonNullableString(obj.GetPropertyOrNull(@"s3Key")));
            }
            if (typeName?.Equals(@"ListItemBlock", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.ListItemBlockData(typeName, Deserialize_NonNullableBoolean(obj.GetPropertyOrNull(@"ordered")), Deserialize_NonNullableIRichTextBlockDataNonNullableArray(obj.GetPropertyOrNull(@"items")));
            }
            if (typeName?.Equals(@"MentionBlock", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.MentionBlockData(typeName, Deserialize_NonNullableGuid(obj.GetPropertyOrNull(@"userId")), Deserialize_ICreateComment_Messages_CreateComment_RichText_User(obj.GetPropertyOrNull(@"user")));
            }
            if (typeName?.Equals(@"SriReferenceBlock", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.SriReferenceBlockData(typeName, Deserialize_NonNullableString(obj.GetPropertyOrNull(@"sri")), Deserialize_NonNullableString(obj.GetPropertyOrNull(@"displayName")), Deserialize_NonNullableInt64(obj.GetPropertyOrNull(@"fileSize")));
            }
            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.AnnotationsData Deserialize_ICreateComment_Messages_CreateComment_RichText_Annotations(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                return null;
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            string typeName;
            typeName = obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals(@"Annotations", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.AnnotationsData(typeName, Deserialize_NonNullableBoolean(obj.GetPropertyOrNull(@"bold")), Deserialize_NonNullableBoolean(obj.GetPropertyOrNull(@"italic")), Deserialize_NonNullableBoolean(obj.GetPropertyOrNull(@"strikethrough")), Deserialize_NonNullableBoolean(obj.GetPropertyOrNull(@"underline")), Deserialize_NonNullableBoolean(obj.GetPropertyOrNull(@"code")));
            }
            throw new global::System.NotSupportedException();
        }

        private global::System.Boolean Deserialize_NonNullableBoolean(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            return obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new System.ArgumentNullException() : _booleanParser.Parse(obj.Value.GetBoolean());
        }

        private global::System.Int64 Deserialize_NonNullableInt64(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            return obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new System.ArgumentNullException() : _longParser.Parse(obj.Value.GetInt64());
        }

        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_ICreateComment_Messages_CreateComment_RichText_User(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                return null;
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            string typeName;
            typeName = obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals(@"PublicUser", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.PublicUserData(typeName, Deserialize_NonNullableGuid(obj.GetPropertyOrNull(@"id")), Deserialize_NonNullableString(obj.GetPropertyOrNull(@"displayName")), null, Deserialize_String(obj.GetPropertyOrNull(@"profilePictureUrl")), null);
            }
            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.AnnotationSetData Deserialize_ICreateComment_Messages_CreateComment_Annotations(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                return null;
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            string typeName;
            typeName = obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals(@"AnnotationSet", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.AnnotationSetData(typeName, Deserialize_NonNullableInt32(obj.GetPropertyOrNull(@"version")), Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_ShapesNonNullableArray(obj.GetPropertyOrNull(@"shapes")));
            }
            throw new global::System.NotSupportedException();
        }

        private global::System.Int32 Deserialize_NonNullableInt32(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            return obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new System.ArgumentNullException() : _intParser.Parse(obj.Value.GetInt32());
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationShapeData> Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_ShapesNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }

            var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.AnnotationShapeData>();
            foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
            {
                list.Add(Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes(element));
            }

            return list;
        }

        private global::Ixdalor.GraphQL.State.AnnotationShapeData Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            string typeName;
            typeName = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals(@"AnnotationShape", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.AnnotationShapeData(typeName, Deserialize_NonNullableAnnotationTool(obj.GetPropertyOrNull(@"tool")), Deserialize_NonNullableString(obj.GetPropertyOrNull(@"color")), Deserialize_NonNullableDouble(obj.GetPropertyOrNull(@"strokeWidth")), Deserialize_NonNullableIAnnotationGeometryData(obj.GetPropertyOrNull(@"geometry")));
            }
            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.AnnotationTool Deserialize_NonNullableAnnotationTool(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            return obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new System.ArgumentNullException() : _annotationToolParser.Parse(obj.Value.GetString());
        }

        private global::System.Double Deserialize_NonNullableDouble(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            return obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new System.ArgumentNullException() : _floatParser.Parse(obj.Value.GetDouble());
        }

        private global::Ixdalor.GraphQL.State.IAnnotationGeometryData Deserialize_NonNullableIAnnotationGeometryData(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            string typeName;
            typeName = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals(@"PathGeometry", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.PathGeometryData(typeName, Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PointsNonNullableArray(obj.GetPropertyOrNull(@"points")));
            }
            if (typeName?.Equals(@"SegmentGeometry", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.SegmentGeometryData(typeName, Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start(obj.GetPropertyOrNull(@"start")), Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End(obj.GetPropertyOrNull(@"end")));
            }
            if (typeName?.Equals(@"BoxGeometry", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.BoxGeometryData(typeName, Deserialize_NonNullableDouble(obj.GetPropertyOrNull(@"x")), Deserialize_NonNullableDouble(obj.GetPropertyOrNull(@"y")), Deserialize_NonNullableDouble(obj.GetPropertyOrNull(@"width")), Deserialize_NonNullableDouble(obj.GetPropertyOrNull(@"height")));
            }
            throw new global::System.NotSupportedException();
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationPointData> Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PointsNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }

            var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.AnnotationPointData>();
            foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
            {
                list.Add(Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points(element));
            }

            return list;
        }

        private global::Ixdalor.GraphQL.State.AnnotationPointData Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            string typeName;
            typeName = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals(@"AnnotationPoint", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.AnnotationPointData(typeName, Deserialize_NonNullableDouble(obj.GetPropertyOrNull(@"x")), Deserialize_NonNullableDouble(obj.GetPropertyOrNull(@"y")));
            }
            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.AnnotationPointData Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            string typeName;
            typeName = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals(@"AnnotationPoint", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.AnnotationPointData(typeName, Deserialize_NonNullableDouble(obj.GetPropertyOrNull(@"x")), Deserialize_NonNullableDouble(obj.GetPropertyOrNull(@"y")));
            }
            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.AnnotationPointData Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            string typeName;
            typeName = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals(@"AnnotationPoint", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.AnnotationPointData(typeName, Deserialize_NonNullableDouble(obj.GetPropertyOrNull(@"x")), Deserialize_NonNullableDouble(obj.GetPropertyOrNull(@"y")));
            }
            throw new global::System.NotSupportedException();
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.MessageSeenReceiptData> Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenByNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }

            var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.MessageSeenReceiptData>();
            foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
            {
                list.Add(Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenBy(element));
            }

            return list;
        }

        private global::Ixdalor.GraphQL.State.MessageSeenReceiptData Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenBy(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            string typeName;
            typeName = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals(@"MessageSeenReceipt", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.MessageSeenReceiptData(typeName, Deserialize_NonNullableDateTimeOffset(obj.GetPropertyOrNull(@"seenAt")), Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenBy_User(obj.GetPropertyOrNull(@"user")));
            }
            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenBy_User(global::System.Text.Json.JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            string typeName;
            typeName = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (typeName?.Equals(@"PublicUser", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.PublicUserData(typeName, Deserialize_NonNullableGuid(obj.GetPropertyOrNull(@"id")), Deserialize_NonNullableString(obj.GetPropertyOrNull(@"displayName")), null, null, null);
            }
            throw new global::System.NotSupportedException();
        }
    }
}
