using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class CreateCommentResultFactory : global::StrawberryShake.IOperationResultDataFactory<CreateCommentResult>
    {
        public CreateCommentResultFactory()
        {
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType { get; } = typeof(ICreateCommentResult);

        public CreateCommentResult Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is CreateCommentResultInfo resultInfo)
            {
                return new CreateCommentResult(MapNonNullableICreateComment_Messages(resultInfo.Messages));
            }
            else
            {
                throw new global::System.ArgumentException("CreateCommentResultInfo expected.");
            }
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages MapNonNullableICreateComment_Messages(global::Ixdalor.GraphQL.State.MessageMutationsData data)
        {
            global::Ixdalor.GraphQL.ICreateComment_Messages return_value = default!;
            if (data.__typename.Equals("MessageMutations", global::System.StringComparison.Ordinal))
            {
                global::Ixdalor.GraphQL.State.MessageData? __createComment = data.CreateComment;

                if (__createComment == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                return_value = new global::Ixdalor.GraphQL.State.CreateComment_Messages_MessageMutations(MapNonNullableICreateComment_Messages_CreateComment(__createComment));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return return_value;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment MapNonNullableICreateComment_Messages_CreateComment(global::Ixdalor.GraphQL.State.MessageData data)
        {
            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment return_value = default!;
            if (data.__typename.Equals("Message", global::System.StringComparison.Ordinal))
            {
                global::System.Guid? __id = data.Id;

                if (__id == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                global::System.Guid? __parentId = data.ParentId;
                global::System.Guid? __channelId = data.ChannelId;

                global::System.Guid? __createdById = data.CreatedById;

                if (__createdById == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                int? __startTimeMs = data.StartTimeMs;
                int? __endTimeMs = data.EndTimeMs;

                global::System.DateTimeOffset? __createdAt = data.CreatedAt;

                if (__createdAt == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                global::System.DateTimeOffset? __updatedAt = data.UpdatedAt;

                if (__updatedAt == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_ResolvedBy? __resolvedBy = MapICreateComment_Messages_CreateComment_ResolvedBy(data.ResolvedBy);
                global::Ixdalor.GraphQL.State.PublicUserData? __creator = data.Creator;

                if (__creator == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Channel? __channel = MapICreateComment_Messages_CreateComment_Channel(data.Channel);
                global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IRichTextBlockData>? __richText = data.RichText;

                if (__richText == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations? __annotations = MapICreateComment_Messages_CreateComment_Annotations(data.Annotations);
                global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.MessageSeenReceiptData>? __seenBy = data.SeenBy;

                if (__seenBy == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                return_value = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_Message(__id.Value, __parentId, __channelId, __createdById.Value, __startTimeMs, __endTimeMs, __createdAt.GetValueOrDefault(), __updatedAt.GetValueOrDefault(), data.ResolvedAt, __resolvedBy, MapNonNullableICreateComment_Messages_CreateComment_Creator(__creator), __channel, MapNonNullableICreateComment_Messages_CreateComment_RichTextNonNullableArray(__richText), __annotations, MapNonNullableICreateComment_Messages_CreateComment_SeenByNonNullableArray(__seenBy));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return return_value;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_ResolvedBy? MapICreateComment_Messages_CreateComment_ResolvedBy(global::Ixdalor.GraphQL.State.PublicUserData? data)
        {
            if (data == null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_ResolvedBy return_value = default!;
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                global::System.Guid? __id = data.Id;

                if (__id == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                string? __displayName = data.DisplayName;

                if (__displayName == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                string? __profilePictureUrl = data.ProfilePictureUrl;
                return_value = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_ResolvedBy_PublicUser(__id.Value, __displayName, __profilePictureUrl);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return return_value;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Creator MapNonNullableICreateComment_Messages_CreateComment_Creator(global::Ixdalor.GraphQL.State.PublicUserData data)
        {
            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Creator return_value = default!;
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                global::System.Guid? __id = data.Id;

                if (__id == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                string? __displayName = data.DisplayName;

                if (__displayName == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                string? __profilePictureUrl = data.ProfilePictureUrl;
                return_value = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Creator_PublicUser(__id.Value, __displayName, __profilePictureUrl);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return return_value;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Channel? MapICreateComment_Messages_CreateComment_Channel(global::Ixdalor.GraphQL.State.ChannelData? data)
        {
            if (data == null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Channel return_value = default!;
            if (data.__typename.Equals("Channel", global::System.StringComparison.Ordinal))
            {
                global::System.Guid? __id = data.Id;

                if (__id == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PublicUserData>? __members = data.Members;

                if (__members == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                return_value = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Channel_Channel(__id.Value, MapNonNullableICreateComment_Messages_CreateComment_Channel_MembersNonNullableArray(__members));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return return_value;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members> MapNonNullableICreateComment_Messages_CreateComment_Channel_MembersNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PublicUserData>? list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members> new_list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members>();

            foreach (var item in list)
            {
                new_list.Add(MapNonNullableICreateComment_Messages_CreateComment_Channel_Members(item));
            }
            return new_list;
        }

        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members MapNonNullableICreateComment_Messages_CreateComment_Channel_Members(global::Ixdalor.GraphQL.State.PublicUserData data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members return_value = default!;
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                global::System.Guid? __id = data.Id;

                if (__id == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                string? __displayName = data.DisplayName;

                if (__displayName == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                string? __profilePictureUrl = data.ProfilePictureUrl;
                return_value = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Channel_Members_PublicUser(__id.Value, __displayName, __profilePictureUrl);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return return_value;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText> MapNonNullableICreateComment_Messages_CreateComment_RichTextNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IRichTextBlockData>? list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText> new_list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText>();

            foreach (var item in list)
            {
                new_list.Add(MapNonNullableICreateComment_Messages_CreateComment_RichText(item));
            }
            return new_list;
        }

        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText MapNonNullableICreateComment_Messages_CreateComment_RichText(global::Ixdalor.GraphQL.State.IRichTextBlockData data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText return_value = default!;
            if (data is global::Ixdalor.GraphQL.State.TextBlockData __gqltag_0)
            {
                string? __content = __gqltag_0.Content;

                if (__content == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                string? __href = __gqltag_0.Href;
                global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations? __annotations = MapICreateComment_Messages_CreateComment_RichText_Annotations(__gqltag_0.Annotations);
                return_value = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_TextBlock(__content, __href, __annotations);
            }
            else if (data is global::Ixdalor.GraphQL.State.AttachmentBlockData __gqltag_1)
            {
                global::System.Guid? __id = __gqltag_1.Id;

                if (__id == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                string? __filename = __gqltag_1.Filename;

                if (__filename == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                string? __filetype = __gqltag_1.Filetype;

                if (__filetype == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                long? __sizeBytes = __gqltag_1.SizeBytes;

                if (__sizeBytes == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                string? __s3Key = __gqltag_1.S3Key;

                if (__s3Key == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                return_value = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_AttachmentBlock(__id.Value, __filename, __filetype, __sizeBytes.Value, __s3Key);
            }
            else if (data is global::Ixdalor.GraphQL.State.ListItemBlockData __gqltag_2)
            {
                bool? __ordered = __gqltag_2.Ordered;

                if (__ordered == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IRichTextBlockData>? __items = __gqltag_2.Items;
                return_value = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_ListItemBlock(__ordered.Value, MapNonNullableICreateComment_Messages_CreateComment_RichText_ItemsNonNullableArray(__items));
            }
            else if (data is global::Ixdalor.GraphQL.State.MentionBlockData __gqltag_3)
            {
                global::System.Guid? __userId = __gqltag_3.UserId;

                if (__userId == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User? __user = MapICreateComment_Messages_CreateComment_RichText_User(__gqltag_3.User);
                return_value = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_MentionBlock(__userId.Value, __user);
            }
            else if (data is global::Ixdalor.GraphQL.State.SriReferenceBlockData __gqltag_4)
            {
                string? __sri = __gqltag_4.Sri;

                if (__sri == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                string? __displayName = __gqltag_4.DisplayName;

                if (__displayName == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                long? __fileSize = __gqltag_4.FileSize;

                if (__fileSize == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                return_value = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_SriReferenceBlock(__sri, __displayName, __fileSize.Value);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return return_value;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations? MapICreateComment_Messages_CreateComment_RichText_Annotations(global::Ixdalor.GraphQL.State.AnnotationsData? data)
        {
            if (data == null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations return_value = default!;
            if (data.__typename.Equals("Annotations", global::System.StringComparison.Ordinal))
            {
                bool? __bold = data.Bold;

                if (__bold == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                bool? __italic = data.Italic;

                if (__italic == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                bool? __strikethrough = data.Strikethrough;

                if (__strikethrough == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                bool? __underline = data.Underline;

                if (__underline == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                bool? __code = data.Code;

                if (__code == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                return_value = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Annotations_Annotations(__bold.GetValueOrDefault(), __italic.GetValueOrDefault(), __strikethrough.GetValueOrDefault(), __underline.GetValueOrDefault(), __code.Value);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return return_value;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items> MapNonNullableICreateComment_Messages_CreateComment_RichText_ItemsNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IRichTextBlockData>? list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items> new_list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items>();

            foreach (var item in list)
            {
                new_list.Add(MapNonNullableICreateComment_Messages_CreateComment_RichText_Items(item));
            }
            return new_list;
        }

        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items MapNonNullableICreateComment_Messages_CreateComment_RichText_Items(global::Ixdalor.GraphQL.State.IRichTextBlockData data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items return_value = default!;
            if (data is global::Ixdalor.GraphQL.State.TextBlockData __gqltag_0)
            {
                string? __content = __gqltag_0.Content;

                if (__content == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                string? __href = __gqltag_0.Href;
                global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations? __annotations = MapICreateComment_Messages_CreateComment_RichText_Annotations(__gqltag_0.Annotations);
                return_value = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_TextBlock(__content, __href, __annotations);
            }
            else if (data is global::Ixdalor.GraphQL.State.AttachmentBlockData __gqltag_1)
            {
                global::System.Guid? __id = __gqltag_1.Id;

                if (__id == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                string? __filename = __gqltag_1.Filename;

                if (__filename == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                string? __filetype = __gqltag_1.Filetype;

                if (__filetype == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                long? __sizeBytes = __gqltag_1.SizeBytes;

                if (__sizeBytes == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                string? __s3Key = __gqltag_1.S3Key;

                if (__s3Key == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                return_value = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_AttachmentBlock(__id.Value, __filename, __filetype, __sizeBytes.Value, __s3Key);
            }
            else if (data is global::Ixdalor.GraphQL.State.ListItemBlockData __gqltag_2)
            {
                return_value = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_RichText_Items_ListItemBlock();
            }
            else if (data is global::Ixdalor.GraphQL.State.MentionBlockData __gqltag_3)
            {
                global::System.Guid? __userId = __gqltag_3.UserId;

                if (__userId == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User? __user = MapICreateComment_Messages_CreateComment_RichText_User(__gqltag_3.User);
                return_value = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_MentionBlock(__userId.Value, __user);
            }
            else if (data is global::Ixdalor.GraphQL.State.SriReferenceBlockData __gqltag_4)
            {
                string? __sri = __gqltag_4.Sri;

                if (__sri == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                string? __displayName = __gqltag_4.DisplayName;

                if (__displayName == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                long? __fileSize = __gqltag_4.FileSize;

                if (__fileSize == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                return_value = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_SriReferenceBlock(__sri, __displayName, __fileSize.Value);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return return_value;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User? MapICreateComment_Messages_CreateComment_RichText_User(global::Ixdalor.GraphQL.State.PublicUserData? data)
        {
            if (data == null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User return_value = default!;
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                global::System.Guid? __id = data.Id;

                if (__id == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                string? __displayName = data.DisplayName;

                if (__displayName == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                string? __profilePictureUrl = data.ProfilePictureUrl;
                return_value = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_RichText_User_PublicUser(__id.Value, __displayName, __profilePictureUrl);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return return_value;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations? MapICreateComment_Messages_CreateComment_Annotations(global::Ixdalor.GraphQL.State.AnnotationSetData? data)
        {
            if (data == null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations return_value = default!;
            if (data.__typename.Equals("AnnotationSet", global::System.StringComparison.Ordinal))
            {
                int? __version = data.Version;

                if (__version == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationShapeData>? __shapes = data.Shapes;

                if (__shapes == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                return_value = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_Annotations_AnnotationSet(__version.GetValueOrDefault(), MapNonNullableICreateComment_Messages_CreateComment_Annotations_ShapesNonNullableArray(__shapes));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return return_value;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes> MapNonNullableICreateComment_Messages_CreateComment_Annotations_ShapesNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationShapeData>? list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes> new_list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes>();

            foreach (var item in list)
            {
                new_list.Add(MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes(item));
            }
            return new_list;
        }

        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes(global::Ixdalor.GraphQL.State.AnnotationShapeData data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes return_value = default!;
            if (data.__typename.Equals("AnnotationShape", global::System.StringComparison.Ordinal))
            {
                global::Ixdalor.GraphQL.AnnotationTool? __tool = data.Tool;

                if (__tool == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                string? __color = data.Color;

                if (__color == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                double? __strokeWidth = data.StrokeWidth;

                if (__strokeWidth == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                global::Ixdalor.GraphQL.State.IAnnotationGeometryData? __geometry = data.Geometry;

                if (__geometry == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                return_value = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_Annotations_Shapes_AnnotationShape(__tool.GetValueOrDefault(), __color, __strokeWidth.GetValueOrDefault(), MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry(__geometry));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return return_value;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry(global::Ixdalor.GraphQL.State.IAnnotationGeometryData data)
        {
            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry return_value = default!;
            if (data is global::Ixdalor.GraphQL.State.PathGeometryData __gqltag_0)
            {
                global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationPointData>? __points = __gqltag_0.Points;
                return_value = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PathGeometry(MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PointsNonNullableArray(__points));
            }
            else if (data is global::Ixdalor.GraphQL.State.SegmentGeometryData __gqltag_1)
            {
                global::Ixdalor.GraphQL.State.AnnotationPointData? __start = __gqltag_1.Start;
                global::Ixdalor.GraphQL.State.AnnotationPointData? __end = __gqltag_1.End;
                return_value = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_SegmentGeometry(MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start(__start), MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End(__end));
            }
            else if (data is global::Ixdalor.GraphQL.State.BoxGeometryData __gqltag_2)
            {
                double? __x = __gqltag_2.X;

                if (__x == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                double? __y = __gqltag_2.Y;

                if (__y == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                double? __width = __gqltag_2.Width;

                if (__width == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                double? __height = __gqltag_2.Height;

                if (__height == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                return_value = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_BoxGeometry(__x.Value, __y.Value, __width.Value, __height.Value);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return return_value;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points> MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PointsNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationPointData>? list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points> new_list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points>();

            foreach (var item in list)
            {
                new_list.Add(MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points(item));
            }
            return new_list;
        }

        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points(global::Ixdalor.GraphQL.State.AnnotationPointData data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points return_value = default!;
            if (data.__typename.Equals("AnnotationPoint", global::System.StringComparison.Ordinal))
            {
                double? __x = data.X;

                if (__x == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                double? __y = data.Y;

                if (__y == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                return_value = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points_AnnotationPoint(__x.GetValueOrDefault(), __y.GetValueOrDefault());
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return return_value;
        }

        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start(global::Ixdalor.GraphQL.State.AnnotationPointData? data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start return_value = default!;
            if (data.__typename.Equals("AnnotationPoint", global::System.StringComparison.Ordinal))
            {
                double? __x = data.X;

                if (__x == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                double? __y = data.Y;

                if (__y == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                return_value = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start_AnnotationPoint(__x.GetValueOrDefault(), __y.GetValueOrDefault());
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return return_value;
        }

        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End(global::Ixdalor.GraphQL.State.AnnotationPointData? data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End return_value = default!;
            if (data.__typename.Equals("AnnotationPoint", global::System.StringComparison.Ordinal))
            {
                double? __x = data.X;

                if (__x == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                double? __y = data.Y;

                if (__y == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                return_value = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End_AnnotationPoint(__x.GetValueOrDefault(), __y.GetValueOrDefault());
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return return_value;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy> MapNonNullableICreateComment_Messages_CreateComment_SeenByNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.MessageSeenReceiptData>? list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy> new_list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy>();

            foreach (var item in list)
            {
                new_list.Add(MapNonNullableICreateComment_Messages_CreateComment_SeenBy(item));
            }
            return new_list;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy MapNonNullableICreateComment_Messages_CreateComment_SeenBy(global::Ixdalor.GraphQL.State.MessageSeenReceiptData data)
        {
            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy return_value = default!;
            if (data.__typename.Equals("MessageSeenReceipt", global::System.StringComparison.Ordinal))
            {
                global::System.DateTimeOffset? __seenAt = data.SeenAt;

                if (__seenAt == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                global::Ixdalor.GraphQL.State.PublicUserData? __user = data.User;

                if (__user == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                return_value = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_SeenBy_MessageSeenReceipt(__seenAt.GetValueOrDefault(), MapNonNullableICreateComment_Messages_CreateComment_SeenBy_User(__user));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return return_value;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy_User MapNonNullableICreateComment_Messages_CreateComment_SeenBy_User(global::Ixdalor.GraphQL.State.PublicUserData data)
        {
            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy_User return_value = default!;
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                global::System.Guid? __id = data.Id;

                if (__id == null)
                {
                    throw new global::System.ArgumentNullException();
                }

                string? __displayName = data.DisplayName;

                if (__displayName == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                return_value = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_SeenBy_User_PublicUser(__id.Value, __displayName);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return return_value;
        }

        object global::StrawberryShake.IOperationResultDataFactory.Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot? snapshot)
            => Create(dataInfo, snapshot);
    }
}
