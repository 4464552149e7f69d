using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Serialization;
using static StrawberryShake.Json.JsonElementExtensions;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateCommentResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.UpdateCommentResult>
    {
        public UpdateCommentResultFactory()
        {
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.IUpdateCommentResult);
        /// <inheritdoc />
        public global::Ixdalor.GraphQL.State.UpdateCommentResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
            => dataInfo is global::Ixdalor.GraphQL.State.UpdateCommentResultInfo localInfo
                ? new global::Ixdalor.GraphQL.State.UpdateCommentResult(MapNonNullableIUpdateComment_Messages(localInfo.Messages))
                : throw new global::System.ArgumentException("UpdateCommentResultInfo expected.");

        private global::Ixdalor.GraphQL.IUpdateComment_Messages MapNonNullableIUpdateComment_Messages(global::Ixdalor.GraphQL.State.MessageMutationsData data)
        {
            global::Ixdalor.GraphQL.IUpdateComment_Messages? returnValue = null;
            
            if (data.__typename.Equals("MessageMutations", global::System.StringComparison.Ordinal))
            {
                returnValue = new Ixdalor.GraphQL.State.UpdateComment_Messages_MessageMutations(
                    MapNonNullableIUpdateComment_Messages_Update(
                        data.Update ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return returnValue;
        }

        private global::Ixdalor.GraphQL.State.IUpdateComment_Messages_Update MapNonNullableIUpdateComment_Messages_Update(global::Ixdalor.GraphQL.State.MessageData data)
        {
            global::Ixdalor.GraphQL.State.IUpdateComment_Messages_Update? returnValue = null;
            
            if (data.__typename.Equals("Message", global::System.StringComparison.Ordinal))
            {
                returnValue = new Ixdalor.GraphQL.UpdateComment_Messages_Update_Message(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.ParentId,
                    data.ChannelId,
                    data.CreatedById ?? throw new global::System.ArgumentNullException(),
                    data.StartTimeMs,
                    data.EndTimeMs,
                    data.CreatedAt ?? throw new global::System.ArgumentNullException(),
                    data.UpdatedAt ?? throw new global::System.ArgumentNullException(),
                    data.ResolvedAt,
                    MapICreateComment_Messages_CreateComment_ResolvedBy(
                        data.ResolvedBy)!,
                    MapNonNullableICreateComment_Messages_CreateComment_Creator(
                        data.Creator ?? throw new global::System.ArgumentNullException())!,
                    MapICreateComment_Messages_CreateComment_Channel(
                        data.Channel)!,
                    MapNonNullableICreateComment_Messages_CreateComment_RichTextNonNullableArray(
                        data.RichText ?? throw new global::System.ArgumentNullException())!,
                    MapICreateComment_Messages_CreateComment_Annotations(
                        data.Annotations)!,
                    MapNonNullableICreateComment_Messages_CreateComment_SeenByNonNullableArray(
                        data.SeenBy ?? throw new global::System.ArgumentNullException())!);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return returnValue;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_ResolvedBy? MapICreateComment_Messages_CreateComment_ResolvedBy(global::Ixdalor.GraphQL.State.PublicUserData? data)
        {
            if (data is null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_ResolvedBy? returnValue = null;
            
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                returnValue = new Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_ResolvedBy_PublicUser(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.DisplayName ?? throw new global::System.ArgumentNullException(),
                    data.ProfilePictureUrl);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return returnValue;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Creator MapNonNullableICreateComment_Messages_CreateComment_Creator(global::Ixdalor.GraphQL.State.PublicUserData data)
        {
            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Creator? returnValue = null;
            
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                returnValue = new Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Creator_PublicUser(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.DisplayName ?? throw new global::System.ArgumentNullException(),
                    data.ProfilePictureUrl);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return returnValue;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Channel? MapICreateComment_Messages_CreateComment_Channel(global::Ixdalor.GraphQL.State.ChannelData? data)
        {
            if (data is null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Channel? returnValue = null;
            
            if (data.__typename.Equals("Channel", global::System.StringComparison.Ordinal))
            {
                returnValue = new Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Channel_Channel(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableICreateComment_Messages_CreateComment_Channel_MembersNonNullableArray(
                        data.Members ?? throw new global::System.ArgumentNullException())!);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return returnValue;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members>? MapNonNullableICreateComment_Messages_CreateComment_Channel_MembersNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PublicUserData>? list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members> new_list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members>();
            foreach (global::Ixdalor.GraphQL.State.PublicUserData elm in list)
            {
                 new_list.Add(MapNonNullableICreateComment_Messages_CreateComment_Channel_Members(elm));
            }
            return new_list;
            
        }

        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members MapNonNullableICreateComment_Messages_CreateComment_Channel_Members(global::Ixdalor.GraphQL.State.PublicUserData data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members? returnValue = null;
            
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                returnValue = new Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Channel_Members_PublicUser(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.DisplayName ?? throw new global::System.ArgumentNullException(),
                    data.ProfilePictureUrl);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return returnValue;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText>? MapNonNullableICreateComment_Messages_CreateComment_RichTextNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IRichTextBlockData>? list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText> new_list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText>();
            foreach (global::Ixdalor.GraphQL.State.IRichTextBlockData elm in list)
            {
                 new_list.Add(MapNonNullableICreateComment_Messages_CreateComment_RichText(elm));
            }
            return new_list;
            
        }

        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText MapNonNullableICreateComment_Messages_CreateComment_RichText(global::Ixdalor.GraphQL.State.IRichTextBlockData data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText? returnValue;
            
            if (data is global::Ixdalor.GraphQL.State.TextBlockData localTextBlockData)
            {
                returnValue = new Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_TextBlock(
                    localTextBlockData.Content ?? throw new global::System.ArgumentNullException(),
                    localTextBlockData.Href,
                    MapICreateComment_Messages_CreateComment_RichText_Annotations(
                        localTextBlockData.Annotations!)!);
            }
            else
            {
                if (data is global::Ixdalor.GraphQL.State.AttachmentBlockData localAttachmentBlockData)
                {
                    returnValue = new Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_AttachmentBlock(
                        localAttachmentBlockData.Id ?? throw new global::System.ArgumentNullException(),
                        localAttachmentBlockData.Filename ?? throw new global::System.ArgumentNullException(),
                        localAttachmentBlockData.Filetype ?? throw new global::System.ArgumentNullException(),
                        localAttachmentBlockData.SizeBytes ?? throw new global::System.ArgumentNullException(),
                        localAttachmentBlockData.S3Key ?? throw new global::System.ArgumentNullException());
                }
                else
                {
                    if (data is global::Ixdalor.GraphQL.State.ListItemBlockData localListItemBlockData)
                    {
                        returnValue = new Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_ListItemBlock(
                            localListItemBlockData.Ordered ?? throw new global::System.ArgumentNullException(),
                            MapNonNullableICreateComment_Messages_CreateComment_RichText_ItemsNonNullableArray(
                                localListItemBlockData.Items!)!);
                    }
                    else
                    {
                        if (data is global::Ixdalor.GraphQL.State.MentionBlockData localMentionBlockData)
                        {
                            returnValue = new Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_MentionBlock(
                                localMentionBlockData.UserId ?? throw new global::System.ArgumentNullException(),
                                MapICreateComment_Messages_CreateComment_RichText_User(
                                    localMentionBlockData.User)!);
                        }
                        else
                        {
                            if (data is global::Ixdalor.GraphQL.State.SriReferenceBlockData localSriReferenceBlockData)
                            {
                                returnValue = new Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_SriReferenceBlock(
                                    localSriReferenceBlockData.Sri ?? throw new global::System.ArgumentNullException(),
                                    localSriReferenceBlockData.DisplayName ?? throw new global::System.ArgumentNullException(),
                                    localSriReferenceBlockData.FileSize ?? throw new global::System.ArgumentNullException());
                            }
                            else
                            {
                                throw new global::System.NotSupportedException();
                            }
                        }
                    }
                }
            }

            return returnValue;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations? MapICreateComment_Messages_CreateComment_RichText_Annotations(global::Ixdalor.GraphQL.State.AnnotationsData? data)
        {
            if (data is null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations? returnValue = null;
            
            if (data.__typename.Equals("Annotations", global::System.StringComparison.Ordinal))
            {
                returnValue = new Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Annotations_Annotations(
                    data.Bold ?? throw new global::System.ArgumentNullException(),
                    data.Italic ?? throw new global::System.ArgumentNullException(),
                    data.Strikethrough ?? throw new global::System.ArgumentNullException(),
                    data.Underline ?? throw new global::System.ArgumentNullException(),
                    data.Code ?? throw new global::System.ArgumentNullException());
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return returnValue;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items>? MapNonNullableICreateComment_Messages_CreateComment_RichText_ItemsNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IRichTextBlockData>? list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items> new_list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items>();
            foreach (global::Ixdalor.GraphQL.State.IRichTextBlockData elm in list)
            {
                 new_list.Add(MapNonNullableICreateComment_Messages_CreateComment_RichText_Items(elm));
            }
            return new_list;
            
        }

        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items MapNonNullableICreateComment_Messages_CreateComment_RichText_Items(global::Ixdalor.GraphQL.State.IRichTextBlockData data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items? returnValue;
            
            if (data is global::Ixdalor.GraphQL.State.TextBlockData localTextBlockData)
            {
                returnValue = new Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_TextBlock(
                    localTextBlockData.Content ?? throw new global::System.ArgumentNullException(),
                    localTextBlockData.Href,
                    MapICreateComment_Messages_CreateComment_RichText_Annotations(
                        localTextBlockData.Annotations!)!);
            }
            else
            {
                if (data is global::Ixdalor.GraphQL.State.AttachmentBlockData localAttachmentBlockData)
                {
                    returnValue = new Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_AttachmentBlock(
                        localAttachmentBlockData.Id ?? throw new global::System.ArgumentNullException(),
                        localAttachmentBlockData.Filename ?? throw new global::System.ArgumentNullException(),
                        localAttachmentBlockData.Filetype ?? throw new global::System.ArgumentNullException(),
                        localAttachmentBlockData.SizeBytes ?? throw new global::System.ArgumentNullException(),
                        localAttachmentBlockData.S3Key ?? throw new global::System.ArgumentNullException());
                }
                else
                {
                    if (data is global::Ixdalor.GraphQL.State.ListItemBlockData)
                    {
                        returnValue = new Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_RichText_Items_ListItemBlock();
                    }
                    else
                    {
                        if (data is global::Ixdalor.GraphQL.State.MentionBlockData localMentionBlockData)
                        {
                            returnValue = new Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_MentionBlock(
                                localMentionBlockData.UserId ?? throw new global::System.ArgumentNullException(),
                                MapICreateComment_Messages_CreateComment_RichText_User(
                                    localMentionBlockData.User)!);
                        }
                        else
                        {
                            if (data is global::Ixdalor.GraphQL.State.SriReferenceBlockData localSriReferenceBlockData)
                            {
                                returnValue = new Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_SriReferenceBlock(
                                    localSriReferenceBlockData.Sri ?? throw new global::System.ArgumentNullException(),
                                    localSriReferenceBlockData.DisplayName ?? throw new global::System.ArgumentNullException(),
                                    localSriReferenceBlockData.FileSize ?? throw new global::System.ArgumentNullException());
                            }
                            else
                            {
                                throw new global::System.NotSupportedException();
                            }
                        }
                    }
                }
            }

            return returnValue;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User? MapICreateComment_Messages_CreateComment_RichText_User(global::Ixdalor.GraphQL.State.PublicUserData? data)
        {
            if (data is null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User? returnValue = null;
            
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                returnValue = new Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_RichText_User_PublicUser(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.DisplayName ?? throw new global::System.ArgumentNullException(),
                    data.ProfilePictureUrl);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return returnValue;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations? MapICreateComment_Messages_CreateComment_Annotations(global::Ixdalor.GraphQL.State.AnnotationSetData? data)
        {
            if (data is null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations? returnValue = null;
            
            if (data.__typename.Equals("AnnotationSet", global::System.StringComparison.Ordinal))
            {
                returnValue = new Ixdalor.GraphQL.CreateComment_Messages_CreateComment_Annotations_AnnotationSet(
                    data.Version ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableICreateComment_Messages_CreateComment_Annotations_ShapesNonNullableArray(
                        data.Shapes ?? throw new global::System.ArgumentNullException())!);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return returnValue;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes>? MapNonNullableICreateComment_Messages_CreateComment_Annotations_ShapesNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationShapeData>? list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes> new_list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes>();
            foreach (global::Ixdalor.GraphQL.State.AnnotationShapeData elm in list)
            {
                 new_list.Add(MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes(elm));
            }
            return new_list;
            
        }

        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes(global::Ixdalor.GraphQL.State.AnnotationShapeData data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes? returnValue = null;
            
            if (data.__typename.Equals("AnnotationShape", global::System.StringComparison.Ordinal))
            {
                returnValue = new Ixdalor.GraphQL.CreateComment_Messages_CreateComment_Annotations_Shapes_AnnotationShape(
                    data.Tool ?? throw new global::System.ArgumentNullException(),
                    data.Color ?? throw new global::System.ArgumentNullException(),
                    data.StrokeWidth ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry(
                        data.Geometry ?? throw new global::System.ArgumentNullException())!);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return returnValue;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry(global::Ixdalor.GraphQL.State.IAnnotationGeometryData data)
        {
            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry? returnValue;
            
            if (data is global::Ixdalor.GraphQL.State.PathGeometryData localPathGeometryData)
            {
                returnValue = new Ixdalor.GraphQL.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PathGeometry(
                    MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PointsNonNullableArray(
                        localPathGeometryData.Points!)!);
            }
            else
            {
                if (data is global::Ixdalor.GraphQL.State.SegmentGeometryData localSegmentGeometryData)
                {
                    returnValue = new Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_SegmentGeometry(
                        MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start(
                            localSegmentGeometryData.Start)!,
                        MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End(
                            localSegmentGeometryData.End)!);
                }
                else
                {
                    if (data is global::Ixdalor.GraphQL.State.BoxGeometryData localBoxGeometryData)
                    {
                        returnValue = new Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_BoxGeometry(
                            localBoxGeometryData.X ?? throw new global::System.ArgumentNullException(),
                            localBoxGeometryData.Y ?? throw new global::System.ArgumentNullException(),
                            localBoxGeometryData.Width ?? throw new global::System.ArgumentNullException(),
                            localBoxGeometryData.Height ?? throw new global::System.ArgumentNullException());
                    }
                    else
                    {
                        throw new global::System.NotSupportedException();
                    }
                }
            }

            return returnValue;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points>? MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PointsNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationPointData>? list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points> new_list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points>();
            foreach (global::Ixdalor.GraphQL.State.AnnotationPointData elm in list)
            {
                 new_list.Add(MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points(elm));
            }
            return new_list;
            
        }

        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points(global::Ixdalor.GraphQL.State.AnnotationPointData data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points? returnValue = null;
            
            if (data.__typename.Equals("AnnotationPoint", global::System.StringComparison.Ordinal))
            {
                returnValue = new Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points_AnnotationPoint(
                    data.X ?? throw new global::System.ArgumentNullException(),
                    data.Y ?? throw new global::System.ArgumentNullException());
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return returnValue;
        }

        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start(global::Ixdalor.GraphQL.State.AnnotationPointData data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start? returnValue = null;
            
            if (data.__typename.Equals("AnnotationPoint", global::System.StringComparison.Ordinal))
            {
                returnValue = new Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start_AnnotationPoint(
                    data.X ?? throw new global::System.ArgumentNullException(),
                    data.Y ?? throw new global::System.ArgumentNullException());
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return returnValue;
        }

        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End(global::Ixdalor.GraphQL.State.AnnotationPointData data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End? returnValue = null;
            
            if (data.__typename.Equals("AnnotationPoint", global::System.StringComparison.Ordinal))
            {
                returnValue = new Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End_AnnotationPoint(
                    data.X ?? throw new global::System.ArgumentNullException(),
                    data.Y ?? throw new global::System.ArgumentNullException());
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return returnValue;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy>? MapNonNullableICreateComment_Messages_CreateComment_SeenByNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.MessageSeenReceiptData>? list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy> new_list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy>();
            foreach (global::Ixdalor.GraphQL.State.MessageSeenReceiptData elm in list)
            {
                 new_list.Add(MapNonNullableICreateComment_Messages_CreateComment_SeenBy(elm));
            }
            return new_list;
            
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy MapNonNullableICreateComment_Messages_CreateComment_SeenBy(global::Ixdalor.GraphQL.State.MessageSeenReceiptData data)
        {
            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy? returnValue = null;
            
            if (data.__typename.Equals("MessageSeenReceipt", global::System.StringComparison.Ordinal))
            {
                returnValue = new Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_SeenBy_MessageSeenReceipt(
                    data.SeenAt ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableICreateComment_Messages_CreateComment_SeenBy_User(
                        data.User ?? throw new global::System.ArgumentNullException())!);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return returnValue;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy_User MapNonNullableICreateComment_Messages_CreateComment_SeenBy_User(global::Ixdalor.GraphQL.State.PublicUserData data)
        {
            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy_User? returnValue = null;
            
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                returnValue = new Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_SeenBy_User_PublicUser(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.DisplayName ?? throw new global::System.ArgumentNullException());
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return returnValue;
        }

        global::System.Object? global::StrawberryShake.IOperationResultDataFactory.Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot? snapshot)
            => this.Create(dataInfo, snapshot);
    }
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateCommentResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public UpdateCommentResultInfo(global::Ixdalor.GraphQL.State.MessageMutationsData messages)
        {
            Messages = messages;
        }

        public global::Ixdalor.GraphQL.State.MessageMutationsData Messages { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds => global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public global::System.UInt64 Version => 0;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(global::System.UInt64 version)
            => new global::Ixdalor.GraphQL.State.UpdateCommentResultInfo(this.Messages);
    }
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class AcceptPoliciesBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.IAcceptPoliciesResult>
    {
        private readonly ILeafValueParser<System.String, System.Guid> _uUIDParser;
        private readonly ILeafValueParser<System.String, System.String> _naiveDateTimeParser;

        public AcceptPoliciesBuilder(global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IAcceptPoliciesResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            _uUIDParser = serializerResolver.GetLeafValueParser<System.String, System.Guid>("UUID") ?? throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _naiveDateTimeParser = serializerResolver.GetLeafValueParser<System.String, System.String>("NaiveDateTime") ?? throw new global::System.ArgumentException("No serializer for type `NaiveDateTime` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IAcceptPoliciesResult> ResultDataFactory { get; }
        
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(JsonElement obj)
        {
            return new global::Ixdalor.GraphQL.State.AcceptPoliciesResultInfo(
                Deserialize_NonNullableIAcceptPolicies_AcceptPolicies(obj.GetPropertyOrNull("acceptPolicies")));
        }

        private global::Ixdalor.GraphQL.State.UserData Deserialize_NonNullableIAcceptPolicies_AcceptPolicies(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            System.String? __typename;
            __typename = obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();
            if (__typename?.Equals("User", System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.UserData(__typename,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    Deserialize_String(obj.GetPropertyOrNull("termsOfUseAcceptedAt")));
            }
            
            throw new global::System.NotSupportedException();
        }

        private System.Guid Deserialize_NonNullableGuid(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            return obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null
                ? throw new ArgumentNullException()
                : this._uUIDParser.Parse(obj.Value.GetString())!;
        }

        private System.String? Deserialize_String(JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }

            return obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null
                ? null
                : this._naiveDateTimeParser.Parse(obj.Value.GetString())!;
        }
    }
}
