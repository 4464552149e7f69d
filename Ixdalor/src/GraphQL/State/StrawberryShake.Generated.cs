// DO NOT EDIT. Changes to this file can cause incorrect behavior and will be lost if
// the code is regenerated.

using System;
using System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Transport;
using Ixdalor.GraphQL.State;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class EntryCommentsResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<EntryCommentsResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        public EntryCommentsResultFactory()
        {
        }

        /// <inheritdoc />
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
        {
            get
            {
                return typeof(IEntryCommentsResult);
            }
        }

        /// <inheritdoc />
        public EntryCommentsResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is EntryCommentsResultInfo typedInfo)
            {
                return new EntryCommentsResult(
                    MapNonNullableIEntryComments_Entry(typedInfo.Entry));
            }

            throw new global::System.ArgumentException("EntryCommentsResultInfo expected.");
        }

        private IEntryComments_Entry MapNonNullableIEntryComments_Entry(
            global::Ixdalor.GraphQL.State.FolderEntryData? data)
        {
            IEntryComments_Entry? entity_Entry = null;
            if (data.__typename.Equals("FolderEntry", global::System.StringComparison.Ordinal))
            {
                entity_Entry = new global::Ixdalor.GraphQL.EntryComments_Entry_FolderEntry(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.Sri ?? throw new global::System.ArgumentNullException(),
                    data.HashState,
                    MapNonNullableIEntryComments_Entry_CommentsNonNullableArray(data.Comments ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return entity_Entry;
        }
        private global::System.Collections.Generic.IReadOnlyList<IEntryComments_Entry_Comments> MapNonNullableIEntryComments_Entry_CommentsNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.FolderEntryCommentData?>? list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            var nonNullableList = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.IEntryComments_Entry_Comments>();


            foreach (var element in list)
            {
                nonNullableList.Add(
                    MapNonNullableIEntryComments_Entry_Comments(element));
            }

            return nonNullableList;
        }


        private IEntryComments_Entry_Comments MapNonNullableIEntryComments_Entry_Comments(
            global::Ixdalor.GraphQL.State.FolderEntryCommentData? data)
        {
            IEntryComments_Entry_Comments? entity_Entry_Comments = null;
            if (data.__typename.Equals("FolderEntryComment", global::System.StringComparison.Ordinal))
            {
                if (!data.Currency.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Entry_Comments = new global::Ixdalor.GraphQL.State.EntryComments_Entry_Comments_FolderEntryComment(
                    data.Currency.Value,
                    MapNonNullableIEntryComments_Entry_Comments_Message(data.Message ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return entity_Entry_Comments;
        }
        private IEntryComments_Entry_Comments_Message MapNonNullableIEntryComments_Entry_Comments_Message(
            global::Ixdalor.GraphQL.State.MessageData? data)
        {
            IEntryComments_Entry_Comments_Message? entity_Entry_Comments_Message = null;
            if (data.__typename.Equals("Message", global::System.StringComparison.Ordinal))
            {
                if (!data.Id.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                if (!data.CreatedById.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                if (!data.CreatedAt.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                if (!data.UpdatedAt.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Entry_Comments_Message = new global::Ixdalor.GraphQL.EntryComments_Entry_Comments_Message_Message(
                    data.Id.Value,
                    data.ParentId,
                    data.ChannelId,
                    data.CreatedById.Value,
                    data.StartTimeMs,
                    data.EndTimeMs,
                    data.CreatedAt.Value,
                    data.UpdatedAt.Value,
                    data.ResolvedAt,
                    MapICreateComment_Messages_CreateComment_ResolvedBy(data.ResolvedBy),
                    MapNonNullableICreateComment_Messages_CreateComment_Creator(data.Creator ?? throw new global::System.ArgumentNullException()),
                    MapICreateComment_Messages_CreateComment_Channel(data.Channel),
                    MapNonNullableICreateComment_Messages_CreateComment_RichTextNonNullableArray(data.RichText ?? throw new global::System.ArgumentNullException()),
                    MapICreateComment_Messages_CreateComment_Annotations(data.Annotations),
                    MapNonNullableICreateComment_Messages_CreateComment_SeenByNonNullableArray(data.SeenBy ?? throw new global::System.ArgumentNullException()),
                    MapNonNullableIEntryComments_Entry_Comments_Message_RepliesNonNullableArray(data.Replies ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return entity_Entry_Comments_Message;
        }

        private ICreateComment_Messages_CreateComment_ResolvedBy? MapICreateComment_Messages_CreateComment_ResolvedBy(
            global::Ixdalor.GraphQL.State.PublicUserData? data)
        {
            if (data == null)
            {
                return null;
            }

            ICreateComment_Messages_CreateComment_ResolvedBy? entity_Messages_CreateComment_ResolvedBy = null;
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                if (!data.Id.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Messages_CreateComment_ResolvedBy = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_ResolvedBy_PublicUser(
                    data.Id.Value,
                    data.DisplayName ?? throw new global::System.ArgumentNullException(),
                    data.ProfilePictureUrl);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return entity_Messages_CreateComment_ResolvedBy;
        }

        private ICreateComment_Messages_CreateComment_Creator MapNonNullableICreateComment_Messages_CreateComment_Creator(
            global::Ixdalor.GraphQL.State.PublicUserData? data)
        {
            ICreateComment_Messages_CreateComment_Creator? entity_Messages_CreateComment_Creator = null;
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                if (!data.Id.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Messages_CreateComment_Creator = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Creator_PublicUser(
                    data.Id.Value,
                    data.DisplayName ?? throw new global::System.ArgumentNullException(),
                    data.ProfilePictureUrl);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return entity_Messages_CreateComment_Creator;
        }

        private ICreateComment_Messages_CreateComment_Channel? MapICreateComment_Messages_CreateComment_Channel(
            global::Ixdalor.GraphQL.State.ChannelData? data)
        {
            if (data == null)
            {
                return null;
            }

            ICreateComment_Messages_CreateComment_Channel? entity_Messages_CreateComment_Channel = null;
            if (data.__typename.Equals("Channel", global::System.StringComparison.Ordinal))
            {
                if (!data.Id.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Messages_CreateComment_Channel = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Channel_Channel(
                    data.Id.Value,
                    MapNonNullableICreateComment_Messages_CreateComment_Channel_MembersNonNullableArray(data.Members ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return entity_Messages_CreateComment_Channel;
        }
        private global::System.Collections.Generic.IReadOnlyList<ICreateComment_Messages_CreateComment_Channel_Members> MapNonNullableICreateComment_Messages_CreateComment_Channel_MembersNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PublicUserData?>? list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            var nonNullableList = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members>();


            foreach (var element in list)
            {
                nonNullableList.Add(
                    MapNonNullableICreateComment_Messages_CreateComment_Channel_Members(element));
            }

            return nonNullableList;
        }


        private ICreateComment_Messages_CreateComment_Channel_Members MapNonNullableICreateComment_Messages_CreateComment_Channel_Members(
            global::Ixdalor.GraphQL.State.PublicUserData? data)
        {
            ICreateComment_Messages_CreateComment_Channel_Members? entity_Messages_CreateComment_Channel_Members = null;
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                if (!data.Id.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Messages_CreateComment_Channel_Members = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Channel_Members_PublicUser(
                    data.Id.Value,
                    data.DisplayName ?? throw new global::System.ArgumentNullException(),
                    data.ProfilePictureUrl);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return entity_Messages_CreateComment_Channel_Members;
        }

        private global::System.Collections.Generic.IReadOnlyList<ICreateComment_Messages_CreateComment_RichText> MapNonNullableICreateComment_Messages_CreateComment_RichTextNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IRichTextBlockData?>? list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            var nonNullableList = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText>();


            foreach (var element in list)
            {
                nonNullableList.Add(
                    MapNonNullableICreateComment_Messages_CreateComment_RichText(element));
            }

            return nonNullableList;
        }


        private ICreateComment_Messages_CreateComment_RichText MapNonNullableICreateComment_Messages_CreateComment_RichText(
            global::Ixdalor.GraphQL.State.IRichTextBlockData? data)
        {
            ICreateComment_Messages_CreateComment_RichText entity_Messages_CreateComment_RichText;
            if (data is TextBlockData entity_RichTextBlock)
            {
                entity_Messages_CreateComment_RichText = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_TextBlock(
                    entity_RichTextBlock.Content ?? throw new global::System.ArgumentNullException(),
                    entity_RichTextBlock.Href,
                    MapICreateComment_Messages_CreateComment_RichText_Annotations(entity_RichTextBlock.Annotations));
            }
            else if (data is AttachmentBlockData entity_RichTextBlock1)
            {
                if (!entity_RichTextBlock1.Id.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                if (!entity_RichTextBlock1.SizeBytes.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Messages_CreateComment_RichText = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_AttachmentBlock(
                    entity_RichTextBlock1.Id.Value,
                    entity_RichTextBlock1.Filename ?? throw new global::System.ArgumentNullException(),
                    entity_RichTextBlock1.Filetype ?? throw new global::System.ArgumentNullException(),
                    entity_RichTextBlock1.SizeBytes.Value,
                    entity_RichTextBlock1.S3Key ?? throw new global::System.ArgumentNullException());
            }
            else if (data is ListItemBlockData entity_RichTextBlock2)
            {
                if (!entity_RichTextBlock2.Ordered.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Messages_CreateComment_RichText = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_ListItemBlock(
                    entity_RichTextBlock2.Ordered.Value,
                    MapNonNullableICreateComment_Messages_CreateComment_RichText_ItemsNonNullableArray(entity_RichTextBlock2.Items));
            }
            else if (data is MentionBlockData entity_RichTextBlock3)
            {
                if (!entity_RichTextBlock3.UserId.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Messages_CreateComment_RichText = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_MentionBlock(
                    entity_RichTextBlock3.UserId.Value,
                    MapICreateComment_Messages_CreateComment_RichText_User(entity_RichTextBlock3.User));
            }
            else if (data is SriReferenceBlockData entity_RichTextBlock4)
            {
                if (!entity_RichTextBlock4.FileSize.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Messages_CreateComment_RichText = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_SriReferenceBlock(
                    entity_RichTextBlock4.Sri ?? throw new global::System.ArgumentNullException(),
                    entity_RichTextBlock4.DisplayName ?? throw new global::System.ArgumentNullException(),
                    entity_RichTextBlock4.FileSize.Value);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return entity_Messages_CreateComment_RichText;
        }

        private ICreateComment_Messages_CreateComment_RichText_Annotations? MapICreateComment_Messages_CreateComment_RichText_Annotations(
            global::Ixdalor.GraphQL.State.AnnotationsData? data)
        {
            if (data == null)
            {
                return null;
            }

            ICreateComment_Messages_CreateComment_RichText_Annotations? entity_Messages_CreateComment_RichText_Annotations = null;
            if (data.__typename.Equals("Annotations", global::System.StringComparison.Ordinal))
            {
                if (!data.Bold.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                if (!data.Italic.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                if (!data.Strikethrough.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                if (!data.Underline.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                if (!data.Code.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Messages_CreateComment_RichText_Annotations = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Annotations_Annotations(
                    data.Bold.Value,
                    data.Italic.Value,
                    data.Strikethrough.Value,
                    data.Underline.Value,
                    data.Code.Value);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return entity_Messages_CreateComment_RichText_Annotations;
        }

        private global::System.Collections.Generic.IReadOnlyList<ICreateComment_Messages_CreateComment_RichText_Items> MapNonNullableICreateComment_Messages_CreateComment_RichText_ItemsNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IRichTextBlockData?>? list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            var nonNullableList = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items>();


            foreach (var element in list)
            {
                nonNullableList.Add(
                    MapNonNullableICreateComment_Messages_CreateComment_RichText_Items(element));
            }

            return nonNullableList;
        }


        private ICreateComment_Messages_CreateComment_RichText_Items MapNonNullableICreateComment_Messages_CreateComment_RichText_Items(
            global::Ixdalor.GraphQL.State.IRichTextBlockData? data)
        {
            ICreateComment_Messages_CreateComment_RichText_Items entity_Messages_CreateComment_RichText_Items;
            if (data is TextBlockData entity_RichTextBlock)
            {
                entity_Messages_CreateComment_RichText_Items = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_TextBlock(
                    entity_RichTextBlock.Content ?? throw new global::System.ArgumentNullException(),
                    entity_RichTextBlock.Href,
                    MapICreateComment_Messages_CreateComment_RichText_Annotations(entity_RichTextBlock.Annotations));
            }
            else if (data is AttachmentBlockData entity_RichTextBlock1)
            {
                if (!entity_RichTextBlock1.Id.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                if (!entity_RichTextBlock1.SizeBytes.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Messages_CreateComment_RichText_Items = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_AttachmentBlock(
                    entity_RichTextBlock1.Id.Value,
                    entity_RichTextBlock1.Filename ?? throw new global::System.ArgumentNullException(),
                    entity_RichTextBlock1.Filetype ?? throw new global::System.ArgumentNullException(),
                    entity_RichTextBlock1.SizeBytes.Value,
                    entity_RichTextBlock1.S3Key ?? throw new global::System.ArgumentNullException());
            }
            else if (data is ListItemBlockData)
            {
                entity_Messages_CreateComment_RichText_Items = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_RichText_Items_ListItemBlock();
            }
            else if (data is MentionBlockData entity_RichTextBlock4)
            {
                if (!entity_RichTextBlock4.UserId.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Messages_CreateComment_RichText_Items = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_MentionBlock(
                    entity_RichTextBlock4.UserId.Value,
                    MapICreateComment_Messages_CreateComment_RichText_User(entity_RichTextBlock4.User));
            }
            else if (data is SriReferenceBlockData entity_RichTextBlock3)
            {
                if (!entity_RichTextBlock3.FileSize.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Messages_CreateComment_RichText_Items = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_SriReferenceBlock(
                    entity_RichTextBlock3.Sri ?? throw new global::System.ArgumentNullException(),
                    entity_RichTextBlock3.DisplayName ?? throw new global::System.ArgumentNullException(),
                    entity_RichTextBlock3.FileSize.Value);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return entity_Messages_CreateComment_RichText_Items;
        }

        private ICreateComment_Messages_CreateComment_RichText_User? MapICreateComment_Messages_CreateComment_RichText_User(
            global::Ixdalor.GraphQL.State.PublicUserData? data)
        {
            if (data == null)
            {
                return null;
            }

            ICreateComment_Messages_CreateComment_RichText_User? entity_Messages_CreateComment_RichText_User = null;
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                if (!data.Id.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Messages_CreateComment_RichText_User = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_RichText_User_PublicUser(
                    data.Id.Value,
                    data.DisplayName ?? throw new global::System.ArgumentNullException(),
                    data.ProfilePictureUrl);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return entity_Messages_CreateComment_RichText_User;
        }

        private ICreateComment_Messages_CreateComment_Annotations? MapICreateComment_Messages_CreateComment_Annotations(
            global::Ixdalor.GraphQL.State.AnnotationSetData? data)
        {
            if (data == null)
            {
                return null;
            }

            ICreateComment_Messages_CreateComment_Annotations? entity_Messages_CreateComment_Annotations = null;
            if (data.__typename.Equals("AnnotationSet", global::System.StringComparison.Ordinal))
            {
                if (!data.Version.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Messages_CreateComment_Annotations = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_Annotations_AnnotationSet(
                    data.Version.Value,
                    MapNonNullableICreateComment_Messages_CreateComment_Annotations_ShapesNonNullableArray(data.Shapes ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return entity_Messages_CreateComment_Annotations;
        }
        private global::System.Collections.Generic.IReadOnlyList<ICreateComment_Messages_CreateComment_Annotations_Shapes> MapNonNullableICreateComment_Messages_CreateComment_Annotations_ShapesNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationShapeData?>? list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            var nonNullableList = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes>();


            foreach (var element in list)
            {
                nonNullableList.Add(
                    MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes(element));
            }

            return nonNullableList;
        }


        private ICreateComment_Messages_CreateComment_Annotations_Shapes MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes(
            global::Ixdalor.GraphQL.State.AnnotationShapeData? data)
        {
            ICreateComment_Messages_CreateComment_Annotations_Shapes? entity_Messages_CreateComment_Annotations_Shapes = null;
            if (data.__typename.Equals("AnnotationShape", global::System.StringComparison.Ordinal))
            {
                if (!data.Tool.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                if (data.Color == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                if (!data.StrokeWidth.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Messages_CreateComment_Annotations_Shapes = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_Annotations_Shapes_AnnotationShape(
                    data.Tool.Value,
                    data.Color,
                    data.StrokeWidth.Value,
                    MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry(data.Geometry ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return entity_Messages_CreateComment_Annotations_Shapes;
        }

        private ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry(
            global::Ixdalor.GraphQL.State.IAnnotationGeometryData? data)
        {
            ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry entity_Messages_CreateComment_Annotations_Shapes_Geometry;
            if (data is PathGeometryData entity_AnnotationGeometry)
            {
                entity_Messages_CreateComment_Annotations_Shapes_Geometry = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PathGeometry(
                    MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PointsNonNullableArray(entity_AnnotationGeometry.Points));
            }
            else if (data is SegmentGeometryData entity_AnnotationGeometry1)
            {
                entity_Messages_CreateComment_Annotations_Shapes_Geometry = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_SegmentGeometry(
                    MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start(entity_AnnotationGeometry1.Start),
                    MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End(entity_AnnotationGeometry1.End));
            }
            else if (data is BoxGeometryData entity_AnnotationGeometry2)
            {
                if (!entity_AnnotationGeometry2.X.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                if (!entity_AnnotationGeometry2.Y.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                if (!entity_AnnotationGeometry2.Width.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                if (!entity_AnnotationGeometry2.Height.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Messages_CreateComment_Annotations_Shapes_Geometry = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_BoxGeometry(
                    entity_AnnotationGeometry2.X.Value,
                    entity_AnnotationGeometry2.Y.Value,
                    entity_AnnotationGeometry2.Width.Value,
                    entity_AnnotationGeometry2.Height.Value);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return entity_Messages_CreateComment_Annotations_Shapes_Geometry;
        }

        private global::System.Collections.Generic.IReadOnlyList<ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points> MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PointsNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationPointData?>? list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            var nonNullableList = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points>();


            foreach (var element in list)
            {
                nonNullableList.Add(
                    MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points(element));
            }

            return nonNullableList;
        }


        private ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points(
            global::Ixdalor.GraphQL.State.AnnotationPointData? data)
        {
            ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points? entity_Messages_CreateComment_Annotations_Shapes_Geometry_Points = null;
            if (data.__typename.Equals("AnnotationPoint", global::System.StringComparison.Ordinal))
            {
                if (!data.X.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                if (!data.Y.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Messages_CreateComment_Annotations_Shapes_Geometry_Points = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points_AnnotationPoint(
                    data.X.Value,
                    data.Y.Value);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return entity_Messages_CreateComment_Annotations_Shapes_Geometry_Points;
        }

        private ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start(
            global::Ixdalor.GraphQL.State.AnnotationPointData? data)
        {
            ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start? entity_Messages_CreateComment_Annotations_Shapes_Geometry_Start = null;
            if (data.__typename.Equals("AnnotationPoint", global::System.StringComparison.Ordinal))
            {
                if (!data.X.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                if (!data.Y.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Messages_CreateComment_Annotations_Shapes_Geometry_Start = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start_AnnotationPoint(
                    data.X.Value,
                    data.Y.Value);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return entity_Messages_CreateComment_Annotations_Shapes_Geometry_Start;
        }

        private ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End(
            global::Ixdalor.GraphQL.State.AnnotationPointData? data)
        {
            ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End? entity_Messages_CreateComment_Annotations_Shapes_Geometry_End = null;
            if (data.__typename.Equals("AnnotationPoint", global::System.StringComparison.Ordinal))
            {
                if (!data.X.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                if (!data.Y.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Messages_CreateComment_Annotations_Shapes_Geometry_End = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End_AnnotationPoint(
                    data.X.Value,
                    data.Y.Value);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return entity_Messages_CreateComment_Annotations_Shapes_Geometry_End;
        }

        private global::System.Collections.Generic.IReadOnlyList<ICreateComment_Messages_CreateComment_SeenBy> MapNonNullableICreateComment_Messages_CreateComment_SeenByNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.MessageSeenReceiptData?>? list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            var nonNullableList = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy>();


            foreach (var element in list)
            {
                nonNullableList.Add(
                    MapNonNullableICreateComment_Messages_CreateComment_SeenBy(element));
            }

            return nonNullableList;
        }


        private ICreateComment_Messages_CreateComment_SeenBy MapNonNullableICreateComment_Messages_CreateComment_SeenBy(
            global::Ixdalor.GraphQL.State.MessageSeenReceiptData? data)
        {
            ICreateComment_Messages_CreateComment_SeenBy? entity_Messages_CreateComment_SeenBy = null;
            if (data.__typename.Equals("MessageSeenReceipt", global::System.StringComparison.Ordinal))
            {
                if (!data.SeenAt.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Messages_CreateComment_SeenBy = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_SeenBy_MessageSeenReceipt(
                    data.SeenAt.Value,
                    MapNonNullableICreateComment_Messages_CreateComment_SeenBy_User(data.User ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return entity_Messages_CreateComment_SeenBy;
        }

        private ICreateComment_Messages_CreateComment_SeenBy_User MapNonNullableICreateComment_Messages_CreateComment_SeenBy_User(
            global::Ixdalor.GraphQL.State.PublicUserData? data)
        {
            ICreateComment_Messages_CreateComment_SeenBy_User? entity_Messages_CreateComment_SeenBy_User = null;
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                if (!data.Id.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Messages_CreateComment_SeenBy_User = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_SeenBy_User_PublicUser(
                    data.Id.Value,
                    data.DisplayName ?? throw new global::System.ArgumentNullException());
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return entity_Messages_CreateComment_SeenBy_User;
        }

        private global::System.Collections.Generic.IReadOnlyList<IEntryComments_Entry_Comments_Message_Replies> MapNonNullableIEntryComments_Entry_Comments_Message_RepliesNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.MessageData?>? list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            var nonNullableList = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.IEntryComments_Entry_Comments_Message_Replies>();


            foreach (var element in list)
            {
                nonNullableList.Add(
                    MapNonNullableIEntryComments_Entry_Comments_Message_Replies(element));
            }

            return nonNullableList;
        }


        private IEntryComments_Entry_Comments_Message_Replies MapNonNullableIEntryComments_Entry_Comments_Message_Replies(
            global::Ixdalor.GraphQL.State.MessageData? data)
        {
            IEntryComments_Entry_Comments_Message_Replies? entity_Entry_Comments_Message_Replies = null;
            if (data.__typename.Equals("Message", global::System.StringComparison.Ordinal))
            {
                if (!data.Id.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                if (!data.CreatedById.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                if (!data.CreatedAt.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                if (!data.UpdatedAt.HasValue)
                {
                    throw new global::System.ArgumentNullException();
                }
                entity_Entry_Comments_Message_Replies = new global::Ixdalor.GraphQL.EntryComments_Entry_Comments_Message_Replies_Message(
                    data.Id.Value,
                    data.ParentId,
                    data.ChannelId,
                    data.CreatedById.Value,
                    data.StartTimeMs,
                    data.EndTimeMs,
                    data.CreatedAt.Value,
                    data.UpdatedAt.Value,
                    data.ResolvedAt,
                    MapICreateComment_Messages_CreateComment_ResolvedBy(data.ResolvedBy),
                    MapNonNullableICreateComment_Messages_CreateComment_Creator(data.Creator ?? throw new global::System.ArgumentNullException()),
                    MapICreateComment_Messages_CreateComment_Channel(data.Channel),
                    MapNonNullableICreateComment_Messages_CreateComment_RichTextNonNullableArray(data.RichText ?? throw new global::System.ArgumentNullException()),
                    MapICreateComment_Messages_CreateComment_Annotations(data.Annotations),
                    MapNonNullableICreateComment_Messages_CreateComment_SeenByNonNullableArray(data.SeenBy ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return entity_Entry_Comments_Message_Replies;
        }
        /// <inheritdoc />
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
        {
            return Create(dataInfo, snapshot);
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class EntryCommentsResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        public EntryCommentsResultInfo(global::Ixdalor.GraphQL.State.FolderEntryData? entry)
        {
            Entry = entry;
        }

        public global::Ixdalor.GraphQL.State.FolderEntryData? Entry { get; }

        /// <summary>
        /// The ids of the entities that were mapped by this operation.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds
        {
            get
            {
                return global::System.Array.Empty<global::StrawberryShake.EntityId>();
            }
        }

        /// <summary>
        /// The version of this data.
        /// </summary>
        public ulong Version
        {
            get
            {
                return 0;
            }
        }

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(
            ulong version)
        {
            return new EntryCommentsResultInfo(Entry);
        }
    }
}
