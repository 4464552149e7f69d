namespace Ixdalor.GraphQL.State
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class SetCommentResolvedResultFactory : global::StrawberryShake.IOperationResultDataFactory<SetCommentResolvedResult>
    {
        public SetCommentResolvedResultFactory()
        {
        }

        /// <inheritdoc />
        System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(ISetCommentResolvedResult);

        public SetCommentResolvedResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is SetCommentResolvedResultInfo properties)
            {
                return new SetCommentResolvedResult(
                    MapNonNullableISetCommentResolved_Messages(
                        properties.Messages
                    )
                );
            }

            throw new global::System.ArgumentException("SetCommentResolvedResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.ISetCommentResolved_Messages MapNonNullableISetCommentResolved_Messages(
            global::Ixdalor.GraphQL.State.MessageMutationsData? data)
        {
            global::Ixdalor.GraphQL.ISetCommentResolved_Messages _result = default !;
            if (data.__typename.Equals("MessageMutations", global::System.StringComparison.Ordinal))
            {
                _result = new global::Ixdalor.GraphQL.State.SetCommentResolved_Messages_MessageMutations(MapNonNullableISetCommentResolved_Messages_SetResolved(data.SetResolved ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return _result;
        }

        private global::Ixdalor.GraphQL.State.ISetCommentResolved_Messages_SetResolved MapNonNullableISetCommentResolved_Messages_SetResolved(
            global::Ixdalor.GraphQL.State.MessageData? data)
        {
            global::Ixdalor.GraphQL.State.ISetCommentResolved_Messages_SetResolved _result = default !;
            if (data.__typename.Equals("Message", global::System.StringComparison.Ordinal))
            {
                _result = new global::Ixdalor.GraphQL.SetCommentResolved_Messages_SetResolved_Message(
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
                        data.ResolvedBy
                    ),
                    MapNonNullableICreateComment_Messages_CreateComment_Creator(
                        data.Creator ?? throw new global::System.ArgumentNullException()
                    ),
                    MapICreateComment_Messages_CreateComment_Channel(
                        data.Channel
                    ),
                    MapNonNullableICreateComment_Messages_CreateComment_RichTextNonNullableArray(
                        data.RichText ?? throw new global::System.ArgumentNullException()
                    ),
                    MapICreateComment_Messages_CreateComment_Annotations(
                        data.Annotations
                    ),
                    MapNonNullableICreateComment_Messages_CreateComment_SeenByNonNullableArray(
                        data.SeenBy ?? throw new global::System.ArgumentNullException()
                    )
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return _result;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_ResolvedBy? MapICreateComment_Messages_CreateComment_ResolvedBy(
            global::Ixdalor.GraphQL.State.PublicUserData? data)
        {
            if (data == null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_ResolvedBy _result = default !;
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                _result = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_ResolvedBy_PublicUser(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.DisplayName ?? throw new global::System.ArgumentNullException(),
                    data.ProfilePictureUrl
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return _result;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Creator MapNonNullableICreateComment_Messages_CreateComment_Creator(
            global::Ixdalor.GraphQL.State.PublicUserData? data)
        {
            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Creator _result = default !;
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                _result = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Creator_PublicUser(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.DisplayName ?? throw new global::System.ArgumentNullException(),
                    data.ProfilePictureUrl
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return _result;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Channel? MapICreateComment_Messages_CreateComment_Channel(
            global::Ixdalor.GraphQL.State.ChannelData? data)
        {
            if (data == null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Channel _result = default !;
            if (data.__typename.Equals("Channel", global::System.StringComparison.Ordinal))
            {
                _result = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Channel_Channel(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableICreateComment_Messages_CreateComment_Channel_MembersNonNullableArray(
                        data.Members ?? throw new global::System.ArgumentNullException()
                    )
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return _result;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members> MapNonNullableICreateComment_Messages_CreateComment_Channel_MembersNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PublicUserData>? list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            var LOCALVAR_List_1_list_0 = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members>();
            foreach (global::Ixdalor.GraphQL.State.PublicUserData _item in list)
            {
                LOCALVAR_List_1_list_0.Add(MapNonNullableICreateComment_Messages_CreateComment_Channel_Members(
                    _item));
            }
            return LOCALVAR_List_1_list_0;
        }

        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members MapNonNullableICreateComment_Messages_CreateComment_Channel_Members(
            global::Ixdalor.GraphQL.State.PublicUserData? data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members _result = default !;
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                _result = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Channel_Members_PublicUser(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.DisplayName ?? throw new global::System.ArgumentNullException(),
                    data.ProfilePictureUrl
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return _result;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText> MapNonNullableICreateComment_Messages_CreateComment_RichTextNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IRichTextBlockData>? list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            var LOCALVAR_List_1_list_0 = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText>();
            foreach (global::Ixdalor.GraphQL.State.IRichTextBlockData _item in list)
            {
                LOCALVAR_List_1_list_0.Add(MapNonNullableICreateComment_Messages_CreateComment_RichText(
                    _item));
            }
            return LOCALVAR_List_1_list_0;
        }

        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText MapNonNullableICreateComment_Messages_CreateComment_RichText(
            global::Ixdalor.GraphQL.State.IRichTextBlockData? data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText _result = default !;
            if (data is global::Ixdalor.GraphQL.State.TextBlockData _TextBlockData) 
            {
                _result = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_TextBlock(
                    _TextBlockData.Content ?? throw new global::System.ArgumentNullException(),
                    _TextBlockData.Href,
                    MapICreateComment_Messages_CreateComment_RichText_Annotations(
                        _TextBlockData.Annotations
                    )
                );
            }
            else if (data is global::Ixdalor.GraphQL.State.AttachmentBlockData _AttachmentBlockData) 
            {
                _result = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_AttachmentBlock(
                    _AttachmentBlockData.Id ?? throw new global::System.ArgumentNullException(),
                    _AttachmentBlockData.Filename ?? throw new global::System.ArgumentNullException(),
                    _AttachmentBlockData.Filetype ?? throw new global::System.ArgumentNullException(),
                    _AttachmentBlockData.SizeBytes ?? throw new global::System.ArgumentNullException(),
                    _AttachmentBlockData.S3Key ?? throw new global::System.ArgumentNullException()
                );
            }
            else if (data is global::Ixdalor.GraphQL.State.ListItemBlockData _ListItemBlockData) 
            {
                _result = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_ListItemBlock(
                    _ListItemBlockData.Ordered ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableICreateComment_Messages_CreateComment_RichText_ItemsNonNullableArray(
                        _ListItemBlockData.Items
                    )
                );
            }
            else if (data is global::Ixdalor.GraphQL.State.MentionBlockData _MentionBlockData) 
            {
                _result = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_MentionBlock(
                    _MentionBlockData.UserId ?? throw new global::System.ArgumentNullException(),
                    MapICreateComment_Messages_CreateComment_RichText_User(
                        _MentionBlockData.User
                    )
                );
            }
            else if (data is global::Ixdalor.GraphQL.State.SriReferenceBlockData _SriReferenceBlockData) 
            {
                _result = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_SriReferenceBlock(
                    _SriReferenceBlockData.Sri ?? throw new global::System.ArgumentNullException(),
                    _SriReferenceBlockData.DisplayName ?? throw new global::System.ArgumentNullException(),
                    _SriReferenceBlockData.FileSize ?? throw new global::System.ArgumentNullException()
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return _result;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations? MapICreateComment_Messages_CreateComment_RichText_Annotations(
            global::Ixdalor.GraphQL.State.AnnotationsData? data)
        {
            if (data == null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations _result = default !;
            if (data.__typename.Equals("Annotations", global::System.StringComparison.Ordinal))
            {
                _result = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Annotations_Annotations(
                    data.Bold ?? throw new global::System.ArgumentNullException(),
                    data.Italic ?? throw new global::System.ArgumentNullException(),
                    data.Strikethrough ?? throw new global::System.ArgumentNullException(),
                    data.Underline ?? throw new global::System.ArgumentNullException(),
                    data.Code ?? throw new global::System.ArgumentNullException()
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return _result;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items> MapNonNullableICreateComment_Messages_CreateComment_RichText_ItemsNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IRichTextBlockData>? list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            var LOCALVAR_List_1_list_0 = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items>();
            foreach (global::Ixdalor.GraphQL.State.IRichTextBlockData _item in list)
            {
                LOCALVAR_List_1_list_0.Add(MapNonNullableICreateComment_Messages_CreateComment_RichText_Items(
                    _item));
            }
            return LOCALVAR_List_1_list_0;
        }

        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items MapNonNullableICreateComment_Messages_CreateComment_RichText_Items(
            global::Ixdalor.GraphQL.State.IRichTextBlockData? data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items _result = default !;
            if (data is global::Ixdalor.GraphQL.State.TextBlockData _TextBlockData) 
            {
                _result = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_TextBlock(
                    _TextBlockData.Content ?? throw new global::System.ArgumentNullException(),
                    _TextBlockData.Href,
                    MapICreateComment_Messages_CreateComment_RichText_Annotations(
                        _TextBlockData.Annotations
                    )
                );
            }
            else if (data is global::Ixdalor.GraphQL.State.AttachmentBlockData _AttachmentBlockData) 
            {
                _result = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_AttachmentBlock(
                    _AttachmentBlockData.Id ?? throw new global::System.ArgumentNullException(),
                    _AttachmentBlockData.Filename ?? throw new global::System.ArgumentNullException(),
                    _AttachmentBlockData.Filetype ?? throw new global::System.ArgumentNullException(),
                    _AttachmentBlockData.SizeBytes ?? throw new global::System.ArgumentNullException(),
                    _AttachmentBlockData.S3Key ?? throw new global::System.ArgumentNullException()
                );
            }
            else if (data is global::Ixdalor.GraphQL.State.ListItemBlockData _ListItemBlockData) 
            {
                _result = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_RichText_Items_ListItemBlock();
            }
            else if (data is global::Ixdalor.GraphQL.State.MentionBlockData _MentionBlockData) 
            {
                _result = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_MentionBlock(
                    _MentionBlockData.UserId ?? throw new global::System.ArgumentNullException(),
                    MapICreateComment_Messages_CreateComment_RichText_User(
                        _MentionBlockData.User
                    )
                );
            }
            else if (data is global::Ixdalor.GraphQL.State.SriReferenceBlockData _SriReferenceBlockData) 
            {
                _result = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_SriReferenceBlock(
                    _SriReferenceBlockData.Sri ?? throw new global::System.ArgumentNullException(),
                    _SriReferenceBlockData.DisplayName ?? throw new global::System.ArgumentNullException(),
                    _SriReferenceBlockData.FileSize ?? throw new global::System.ArgumentNullException()
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return _result;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User? MapICreateComment_Messages_CreateComment_RichText_User(
            global::Ixdalor.GraphQL.State.PublicUserData? data)
        {
            if (data == null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User _result = default !;
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                _result = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_RichText_User_PublicUser(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.DisplayName ?? throw new global::System.ArgumentNullException(),
                    data.ProfilePictureUrl
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return _result;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations? MapICreateComment_Messages_CreateComment_Annotations(
            global::Ixdalor.GraphQL.State.AnnotationSetData? data)
        {
            if (data == null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations _result = default !;
            if (data.__typename.Equals("AnnotationSet", global::System.StringComparison.Ordinal))
            {
                _result = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_Annotations_AnnotationSet(
                    data.Version ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableICreateComment_Messages_CreateComment_Annotations_ShapesNonNullableArray(
                        data.Shapes ?? throw new global::System.ArgumentNullException()
                    )
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return _result;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes> MapNonNullableICreateComment_Messages_CreateComment_Annotations_ShapesNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationShapeData>? list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            var LOCALVAR_List_1_list_0 = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes>();
            foreach (global::Ixdalor.GraphQL.State.AnnotationShapeData _item in list)
            {
                LOCALVAR_List_1_list_0.Add(MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes(
                    _item));
            }
            return LOCALVAR_List_1_list_0;
        }

        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes(
            global::Ixdalor.GraphQL.State.AnnotationShapeData? data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes _result = default !;
            if (data.__typename.Equals("AnnotationShape", global::System.StringComparison.Ordinal))
            {
                _result = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_Annotations_Shapes_AnnotationShape(
                    data.Tool ?? throw new global::System.ArgumentNullException(),
                    data.Color ?? throw new global::System.ArgumentNullException(),
                    data.StrokeWidth ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry(
                        data.Geometry ?? throw new global::System.ArgumentNullException()
                    )
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return _result;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry(
            global::Ixdalor.GraphQL.State.IAnnotationGeometryData? data)
        {
            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry _result = default !;
            if (data is global::Ixdalor.GraphQL.State.PathGeometryData _PathGeometryData) 
            {
                _result = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PathGeometry(
                    MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PointsNonNullableArray(
                        _PathGeometryData.Points
                    )
                );
            }
            else if (data is global::Ixdalor.GraphQL.State.SegmentGeometryData _SegmentGeometryData) 
            {
                _result = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_SegmentGeometry(
                    MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start(
                        _SegmentGeometryData.Start
                    ),
                    MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End(
                        _SegmentGeometryData.End
                    )
                );
            }
            else if (data is global::Ixdalor.GraphQL.State.BoxGeometryData _BoxGeometryData) 
            {
                _result = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_BoxGeometry(
                    _BoxGeometryData.X ?? throw new global::System.ArgumentNullException(),
                    _BoxGeometryData.Y ?? throw new global::System.ArgumentNullException(),
                    _BoxGeometryData.Width ?? throw new global::System.ArgumentNullException(),
                    _BoxGeometryData.Height ?? throw new global::System.ArgumentNullException()
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return _result;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points> MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PointsNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationPointData>? list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            var LOCALVAR_List_1_list_0 = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points>();
            foreach (global::Ixdalor.GraphQL.State.AnnotationPointData _item in list)
            {
                LOCALVAR_List_1_list_0.Add(MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points(
                    _item));
            }
            return LOCALVAR_List_1_list_0;
        }

        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points(
            global::Ixdalor.GraphQL.State.AnnotationPointData? data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points _result = default !;
            if (data.__typename.Equals("AnnotationPoint", global::System.StringComparison.Ordinal))
            {
                _result = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points_AnnotationPoint(
                    data.X ?? throw new global::System.ArgumentNullException(),
                    data.Y ?? throw new global::System.ArgumentNullException()
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return _result;
        }

        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start(
            global::Ixdalor.GraphQL.State.AnnotationPointData? data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start _result = default !;
            if (data.__typename.Equals("AnnotationPoint", global::System.StringComparison.Ordinal))
            {
                _result = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start_AnnotationPoint(
                    data.X ?? throw new global::System.ArgumentNullException(),
                    data.Y ?? throw new global::System.ArgumentNullException()
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return _result;
        }

        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End(
            global::Ixdalor.GraphQL.State.AnnotationPointData? data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End _result = default !;
            if (data.__typename.Equals("AnnotationPoint", global::System.StringComparison.Ordinal))
            {
                _result = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End_AnnotationPoint(
                    data.X ?? throw new global::System.ArgumentNullException(),
                    data.Y ?? throw new global::System.ArgumentNullException()
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return _result;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy> MapNonNullableICreateComment_Messages_CreateComment_SeenByNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.MessageSeenReceiptData>? list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            var LOCALVAR_List_1_list_0 = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy>();
            foreach (global::Ixdalor.GraphQL.State.MessageSeenReceiptData _item in list)
            {
                LOCALVAR_List_1_list_0.Add(MapNonNullableICreateComment_Messages_CreateComment_SeenBy(
                    _item));
            }
            return LOCALVAR_List_1_list_0;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy MapNonNullableICreateComment_Messages_CreateComment_SeenBy(
            global::Ixdalor.GraphQL.State.MessageSeenReceiptData? data)
        {
            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy _result = default !;
            if (data.__typename.Equals("MessageSeenReceipt", global::System.StringComparison.Ordinal))
            {
                _result = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_SeenBy_MessageSeenReceipt(
                    data.SeenAt ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableICreateComment_Messages_CreateComment_SeenBy_User(
                        data.User ?? throw new global::System.ArgumentNullException()
                    )
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return _result;
        }

        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy_User MapNonNullableICreateComment_Messages_CreateComment_SeenBy_User(
            global::Ixdalor.GraphQL.State.PublicUserData? data)
        {
            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy_User _result = default !;
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                _result = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_SeenBy_User_PublicUser(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.DisplayName ?? throw new global::System.ArgumentNullException()
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return _result;
        }
        object global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot) => Create(dataInfo, snapshot);
    }
}

namespace Ixdalor.GraphQL.State
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class SetCommentResolvedResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public SetCommentResolvedResultInfo(global::Ixdalor.GraphQL.State.MessageMutationsData? messages)
        {
            Messages = messages;
        }

        public global::Ixdalor.GraphQL.State.MessageMutationsData? Messages { get; }

        /// <inheritdoc />
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds => global::System.Array.Empty<global::StrawberryShake.EntityId>();

        /// <inheritdoc />
        public ulong Version => default !;

        /// <inheritdoc />
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(
            ulong version) =>
            new SetCommentResolvedResultInfo(
                Messages
            );
    }
}
