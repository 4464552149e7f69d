/*
 * Turns the raw data of the reply mutation into the read model that callers receive. Create takes
 * a CreateReplyResultInfo and walks its MessageMutationsData from the top down: the wrapper, the
 * new message, its users and channel, rich-text blocks, annotation shapes with geometry, and seen
 * receipts. Each level has its own private mapper. Concrete types are chosen by an exact
 * __typename match or, for blocks and geometry, by the runtime data class. Missing required fields
 * and unknown types throw, so a result is either built in full or not at all. The factory keeps no
 * state and never reads the snapshot.
 */
#pragma warning disable 1591

namespace Ixdalor.GraphQL.State 
{
    using System = global::System;
    
    
    /// <summary>
    /// Reply to an existing thread/channel with rich text and optional annotations
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateReplyResultFactory : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.CreateReplyResult>, global::StrawberryShake.IOperationResultDataFactory
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateReplyResultFactory"/> class.
        /// </summary>
        public CreateReplyResultFactory()
        {
        }
        
        /// <summary>
        /// Gets the result data type.
        /// </summary>
        System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
        {
            // The caller learns from this property which result contract the factory serves,
            // before it asks for any instance to be built.
            get
            {
                // The interface type is reported here even though the typed Create returns the
                // concrete CreateReplyResult class; the class is expected to implement this
                // contract.
                return typeof(global::Ixdalor.GraphQL.ICreateReplyResult);
            }
        }

        /// <summary>
        /// Creates a new instance of <see cref="CreateReplyResult"/> from the specified <paramref name="dataInfo"/>.
        /// </summary>
        /// <param name="dataInfo">
        /// The data info that contains the result.
        /// </param>
        /// <param name="snapshot">
        /// The entity store snapshot.
        /// </param>
        /// <returns>
        /// The result data that was represented by <paramref name="dataInfo"/>.
        /// </returns>
        public global::Ixdalor.GraphQL.State.CreateReplyResult Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot snapshot = null)
        {
            // Only the reply-specific info type carries the Messages payload this factory knows
            // how to read. A DeleteCommentResultInfo or any other info falls through to the
            // exception below.
            if (dataInfo is global::Ixdalor.GraphQL.State.CreateReplyResultInfo createReplyResultInfo)
            {
                // The whole object graph is built eagerly in this one call. Any
                // ArgumentNullException or NotSupportedException thrown deep in a nested mapper
                // escapes from here, and no partial result is returned.
                return new global::Ixdalor.GraphQL.State.CreateReplyResult(MapNonNullableICreateReply_Messages(createReplyResultInfo.Messages));
            }

            // This is reached for a null dataInfo as well as for a wrong type, because a null
            // reference never matches the type pattern above.
            throw new global::System.ArgumentException("CreateReplyResultInfo expected.");
        }

        /// <summary>
        /// Maps the top-level mutation wrapper. The data itself must not be null: it is
        /// dereferenced straight away for its __typename, with no null guard first.
        /// </summary>
        private global::Ixdalor.GraphQL.ICreateReply_Messages MapNonNullableICreateReply_Messages(global::Ixdalor.GraphQL.State.MessageMutationsData data)
        {
            global::Ixdalor.GraphQL.ICreateReply_Messages entity = null;
            // The comparison is ordinal, so it is exact and case-sensitive. A value of
            // "messageMutations" would not match and would end in NotSupportedException.
            if (data.__typename.Equals("MessageMutations", global::System.StringComparison.Ordinal))
            {
                // The CreateReply field is required here. A response whose wrapper exists but
                // carries no created message is rejected instead of being mapped to a wrapper with
                // an empty inner value.
                entity = new global::Ixdalor.GraphQL.State.CreateReply_Messages_MessageMutations(
                    MapNonNullableICreateReply_Messages_CreateReply(data.CreateReply ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                // This is the only concrete type known for the wrapper, so any other discriminator
                // has nothing to map to.
                throw new global::System.NotSupportedException();
            }

            return entity;
        }

        /// <summary>
        /// Builds the created message. Id, CreatedById, CreatedAt, UpdatedAt, Creator, RichText and
        /// SeenBy are required and throw when missing. ParentId, ChannelId, the two time values,
        /// ResolvedAt, ResolvedBy, Channel and Annotations may stay null. The constructor takes its
        /// arguments in this exact order, so the argument list must follow any change to its
        /// parameter list.
        /// </summary>
        private global::Ixdalor.GraphQL.ICreateReply_Messages_CreateReply MapNonNullableICreateReply_Messages_CreateReply(global::Ixdalor.GraphQL.State.MessageData data)
        {
            global::Ixdalor.GraphQL.ICreateReply_Messages_CreateReply entity = null;
            // As with every object mapper here, the discriminator must be exactly "Message"; the
            // result interface has no other concrete implementation to choose from.
            if (data.__typename.Equals("Message", global::System.StringComparison.Ordinal))
            {
                // Arguments are evaluated left to right, so the first missing required field in
                // this list decides which exception is thrown. Nested mapping of the users,
                // channel, blocks and receipts happens inside this single constructor call.
                entity = new global::Ixdalor.GraphQL.CreateReply_Messages_CreateReply_Message(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.ParentId,
                    data.ChannelId,
                    data.CreatedById ?? throw new global::System.ArgumentNullException(),
                    data.StartTimeMs,
                    data.EndTimeMs,
                    data.CreatedAt ?? throw new global::System.ArgumentNullException(),
                    data.UpdatedAt ?? throw new global::System.ArgumentNullException(),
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
                // A payload that names a different type for the created message cannot be turned
                // into this message shape.
                throw new global::System.NotSupportedException();
            }

            return entity;
        }
        
        /// <summary>
        /// ResolvedBy is optional. A message that has not been resolved yields null here instead of
        /// an error, while a user object that is present must still be complete.
        /// </summary>
        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_ResolvedBy MapICreateComment_Messages_CreateComment_ResolvedBy(global::Ixdalor.GraphQL.State.PublicUserData data)
        {
            // Without this guard, reading __typename below would throw NullReferenceException for
            // a message that has no resolver.
            if (data is null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_ResolvedBy entity = null;
            // The same PublicUser check appears in four other user mappers, one for each position
            // where a user occurs in the result.
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                // Id and DisplayName must be present. ProfilePictureUrl passes through as given
                // and may be null.
                entity = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_ResolvedBy_PublicUser(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.DisplayName ?? throw new global::System.ArgumentNullException(),
                    data.ProfilePictureUrl);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return entity;
        }
        
        /// <summary>
        /// The creator mapper has no null guard. The caller already throws ArgumentNullException
        /// when Creator is missing, so this method only ever receives a non-null user.
        /// </summary>
        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Creator MapNonNullableICreateComment_Messages_CreateComment_Creator(global::Ixdalor.GraphQL.State.PublicUserData data)
        {
            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Creator entity = null;
            // A creator whose discriminator is not exactly "PublicUser" is rejected, even when all
            // of its fields are filled in.
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                entity = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Creator_PublicUser(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.DisplayName ?? throw new global::System.ArgumentNullException(),
                    data.ProfilePictureUrl);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return entity;
        }
        
        /// <summary>
        /// Channel is optional, so a reply with no channel maps to null. When a channel is present,
        /// both its Id and its member list are required.
        /// </summary>
        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Channel MapICreateComment_Messages_CreateComment_Channel(global::Ixdalor.GraphQL.State.ChannelData data)
        {
            // This guard lets replies that carry no Channel object pass through without an error.
            if (data is null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Channel entity = null;
            // Only the exact discriminator "Channel" is accepted for this object.
            if (data.__typename.Equals("Channel", global::System.StringComparison.Ordinal))
            {
                // Members is required, but an empty member list is valid and maps to an empty
                // list.
                entity = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Channel_Channel(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableICreateComment_Messages_CreateComment_Channel_MembersNonNullableArray(data.Members ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return entity;
        }

        /// <summary>
        /// Maps every member in order, one user per entry, so the output has the same count and
        /// order as the input. For example, three members in give three PublicUser entries out.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members> MapNonNullableICreateComment_Messages_CreateComment_Channel_MembersNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PublicUserData> list)
        {
            // The caller has already made sure the list is not null, so this check only matters if
            // another path calls the method directly.
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            // A new list is always allocated, so an empty input gives an empty list and never
            // null.
            var entities = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members>();
            // If any single member is null or is not a PublicUser, an exception is thrown and the
            // members mapped before it are dropped.
            foreach (var data in list)
            {
                entities.Add(MapNonNullableICreateComment_Messages_CreateComment_Channel_Members(data));
            }

            return entities;
        }

        /// <summary>
        /// Member users follow the same rule as the other user mappers: Id and DisplayName are
        /// required, and ProfilePictureUrl may be null.
        /// </summary>
        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members MapNonNullableICreateComment_Messages_CreateComment_Channel_Members(global::Ixdalor.GraphQL.State.PublicUserData data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members entity = null;
            // A null element in the member list would throw NullReferenceException here, because
            // the method reads __typename without first checking for null.
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                entity = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Channel_Members_PublicUser(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.DisplayName ?? throw new global::System.ArgumentNullException(),
                    data.ProfilePictureUrl);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return entity;
        }

        /// <summary>
        /// Maps the top-level rich-text blocks and keeps their order. For example, a reply made of
        /// a text run, a mention and a second text run becomes three entries in that same order.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText> MapNonNullableICreateComment_Messages_CreateComment_RichTextNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IRichTextBlockData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            // An empty RichText array is allowed and yields an empty list.
            var entities = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText>();
            foreach (var data in list)
            {
                entities.Add(MapNonNullableICreateComment_Messages_CreateComment_RichText(data));
            }

            return entities;
        }

        /// <summary>
        /// Picks the block type by testing the runtime class of the data instead of comparing
        /// __typename. Five block kinds are known; any other kind, and any null element, ends in
        /// NotSupportedException.
        /// </summary>
        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText MapNonNullableICreateComment_Messages_CreateComment_RichText(global::Ixdalor.GraphQL.State.IRichTextBlockData data)
        {
            // The variable is left unassigned here. Every branch below either sets it or throws,
            // and the compiler's definite-assignment check relies on exactly that.
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText entity;
            // Content is required for a text block, while Href and the annotations may be null.
            // Styling goes through the Annotations mapper, which returns null when there is none.
            if (data is global::Ixdalor.GraphQL.State.TextBlockData textBlock)
            {
                entity = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_TextBlock(
                    textBlock.Content ?? throw new global::System.ArgumentNullException(),
                    textBlock.Href,
                    MapICreateComment_Messages_CreateComment_RichText_Annotations(textBlock.Annotations));
            }
            else if (data is global::Ixdalor.GraphQL.State.AttachmentBlockData attachmentBlock)
            {
                // All five attachment fields are required. SizeBytes is unwrapped from its
                // nullable form by the null-coalescing throw.
                entity = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_AttachmentBlock(
                    attachmentBlock.Id ?? throw new global::System.ArgumentNullException(),
                    attachmentBlock.Filename ?? throw new global::System.ArgumentNullException(),
                    attachmentBlock.Filetype ?? throw new global::System.ArgumentNullException(),
                    attachmentBlock.SizeBytes ?? throw new global::System.ArgumentNullException(),
                    attachmentBlock.S3Key ?? throw new global::System.ArgumentNullException());
            }
            else if (data is global::Ixdalor.GraphQL.State.ListItemBlockData listItemBlock)
            {
                // Ordered is required. Items has no null-coalescing throw here, but the array
                // mapper throws ArgumentNullException on null, so missing items still fail.
                entity = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_ListItemBlock(
                    listItemBlock.Ordered ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableICreateComment_Messages_CreateComment_RichText_ItemsNonNullableArray(listItemBlock.Items));
            }
            else if (data is global::Ixdalor.GraphQL.State.MentionBlockData mentionBlock)
            {
                // UserId is required. The resolved User object is optional and may be null.
                entity = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_MentionBlock(
                    mentionBlock.UserId ?? throw new global::System.ArgumentNullException(),
                    MapICreateComment_Messages_CreateComment_RichText_User(mentionBlock.User));
            }
            else if (data is global::Ixdalor.GraphQL.State.SriReferenceBlockData sriReferenceBlock)
            {
                // A reference block needs all three of its fields: Sri, DisplayName and FileSize.
                entity = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_SriReferenceBlock(
                    sriReferenceBlock.Sri ?? throw new global::System.ArgumentNullException(),
                    sriReferenceBlock.DisplayName ?? throw new global::System.ArgumentNullException(),
                    sriReferenceBlock.FileSize ?? throw new global::System.ArgumentNullException());
            }
            else
            {
                // A null block also ends up here, because a null reference never matches any of
                // the type patterns above.
                throw new global::System.NotSupportedException();
            }

            return entity;
        }

        /// <summary>
        /// Maps the inline styling of a text block. It is shared by top-level blocks and list
        /// items, so a change here affects both.
        /// </summary>
        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations MapICreateComment_Messages_CreateComment_RichText_Annotations(global::Ixdalor.GraphQL.State.AnnotationsData data)
        {
            // A text block without styling yields null annotations instead of five false flags.
            if (data is null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations entity = null;
            // The styling object must carry the exact discriminator "Annotations".
            if (data.__typename.Equals("Annotations", global::System.StringComparison.Ordinal))
            {
                // All five flags are required when a styling object is present. A payload that
                // leaves out, for example, Code throws ArgumentNullException instead of treating
                // the flag as false.
                entity = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Annotations_Annotations(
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

            return entity;
        }

        /// <summary>
        /// Maps the children of a list block one by one. For example, an ordered list with three
        /// text items gives three Items_TextBlock entries, in order.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items> MapNonNullableICreateComment_Messages_CreateComment_RichText_ItemsNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IRichTextBlockData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            var entities = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items>();
            foreach (var data in list)
            {
                entities.Add(MapNonNullableICreateComment_Messages_CreateComment_RichText_Items(data));
            }

            return entities;
        }

        /// <summary>
        /// Mirrors the top-level block mapper but produces the Items result types. The order of the
        /// type tests is the same in both methods.
        /// </summary>
        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items MapNonNullableICreateComment_Messages_CreateComment_RichText_Items(global::Ixdalor.GraphQL.State.IRichTextBlockData data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items entity;
            // Text items keep their Content, their Href and their styling, exactly as top-level
            // text blocks do.
            if (data is global::Ixdalor.GraphQL.State.TextBlockData textBlock)
            {
                entity = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_TextBlock(
                    textBlock.Content ?? throw new global::System.ArgumentNullException(),
                    textBlock.Href,
                    MapICreateComment_Messages_CreateComment_RichText_Annotations(textBlock.Annotations));
            }
            else if (data is global::Ixdalor.GraphQL.State.AttachmentBlockData attachmentBlock)
            {
                entity = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_AttachmentBlock(
                    attachmentBlock.Id ?? throw new global::System.ArgumentNullException(),
                    attachmentBlock.Filename ?? throw new global::System.ArgumentNullException(),
                    attachmentBlock.Filetype ?? throw new global::System.ArgumentNullException(),
                    attachmentBlock.SizeBytes ?? throw new global::System.ArgumentNullException(),
                    attachmentBlock.S3Key ?? throw new global::System.ArgumentNullException());
            }
            else if (data is global::Ixdalor.GraphQL.State.ListItemBlockData)
            {
                // A list block nested inside a list is mapped with no fields, so its ordering and
                // children are not carried over. This is also why the mapping of nested blocks
                // goes down only one level.
                entity = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_RichText_Items_ListItemBlock();
            }
            else if (data is global::Ixdalor.GraphQL.State.MentionBlockData mentionBlock)
            {
                // Mentions inside list items resolve their user through the same optional-user
                // mapper used for top-level mentions.
                entity = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_MentionBlock(
                    mentionBlock.UserId ?? throw new global::System.ArgumentNullException(),
                    MapICreateComment_Messages_CreateComment_RichText_User(mentionBlock.User));
            }
            else if (data is global::Ixdalor.GraphQL.State.SriReferenceBlockData sriReferenceBlock)
            {
                entity = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_RichText_Items_SriReferenceBlock(
                    sriReferenceBlock.Sri ?? throw new global::System.ArgumentNullException(),
                    sriReferenceBlock.DisplayName ?? throw new global::System.ArgumentNullException(),
                    sriReferenceBlock.FileSize ?? throw new global::System.ArgumentNullException());
            }
            else
            {
                // An unknown item kind or a null item aborts the mapping of the whole result.
                throw new global::System.NotSupportedException();
            }

            return entity;
        }

        /// <summary>
        /// Mention users are optional. The rules for Id and DisplayName match the other user
        /// mappers.
        /// </summary>
        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User MapICreateComment_Messages_CreateComment_RichText_User(global::Ixdalor.GraphQL.State.PublicUserData data)
        {
            // A mention can carry only a UserId, with no resolved user object, and still map
            // successfully.
            if (data is null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User entity = null;
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                entity = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_RichText_User_PublicUser(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.DisplayName ?? throw new global::System.ArgumentNullException(),
                    data.ProfilePictureUrl);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return entity;
        }

        /// <summary>
        /// The annotation set on the message is optional. When it is present, both Version and
        /// Shapes are required.
        /// </summary>
        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations MapICreateComment_Messages_CreateComment_Annotations(global::Ixdalor.GraphQL.State.AnnotationSetData data)
        {
            // A reply with no drawn annotations maps to null here instead of to an empty set.
            if (data is null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations entity = null;
            // The annotation set must carry the exact discriminator "AnnotationSet".
            if (data.__typename.Equals("AnnotationSet", global::System.StringComparison.Ordinal))
            {
                // Version is unwrapped from its nullable form. Shapes may be empty, but it may not
                // be null.
                entity = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_Annotations_AnnotationSet(
                    data.Version ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableICreateComment_Messages_CreateComment_Annotations_ShapesNonNullableArray(data.Shapes ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return entity;
        }

        /// <summary>
        /// Maps each shape in order. For example, two freehand strokes and one box become three
        /// shape entries.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes> MapNonNullableICreateComment_Messages_CreateComment_Annotations_ShapesNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationShapeData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            var entities = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes>();
            foreach (var data in list)
            {
                entities.Add(MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes(data));
            }

            return entities;
        }

        /// <summary>
        /// Each shape needs Tool, Color, StrokeWidth and Geometry. The geometry is then mapped by
        /// its runtime class.
        /// </summary>
        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes(global::Ixdalor.GraphQL.State.AnnotationShapeData data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes entity = null;
            if (data.__typename.Equals("AnnotationShape", global::System.StringComparison.Ordinal))
            {
                // The geometry is checked for null before it is mapped, so the geometry mapper
                // never sees null through this path.
                entity = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_Annotations_Shapes_AnnotationShape(
                    data.Tool ?? throw new global::System.ArgumentNullException(),
                    data.Color ?? throw new global::System.ArgumentNullException(),
                    data.StrokeWidth ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry(data.Geometry ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return entity;
        }

        /// <summary>
        /// Picks one of three geometry kinds by runtime class. Any other class ends in
        /// NotSupportedException.
        /// </summary>
        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry(global::Ixdalor.GraphQL.State.IAnnotationGeometryData data)
        {
            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry entity;
            // A path is a list of points. Its Points value is passed on unchecked here, and the
            // array mapper throws on null.
            if (data is global::Ixdalor.GraphQL.State.PathGeometryData pathGeometry)
            {
                // The point order is kept, which matters for a freehand stroke. For example,
                // points (0,0), (5,2) and (9,9) come out in that same order.
                entity = new global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PathGeometry(
                    MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PointsNonNullableArray(pathGeometry.Points));
            }
            else if (data is global::Ixdalor.GraphQL.State.SegmentGeometryData segmentGeometry)
            {
                // A segment maps its start and end through two separate mappers, because each one
                // returns its own result interface.
                entity = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_SegmentGeometry(
                    MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start(segmentGeometry.Start),
                    MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End(segmentGeometry.End));
            }
            else if (data is global::Ixdalor.GraphQL.State.BoxGeometryData boxGeometry)
            {
                // A box needs X, Y, Width and Height, and each is unwrapped from its nullable
                // form.
                entity = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_BoxGeometry(
                    boxGeometry.X ?? throw new global::System.ArgumentNullException(),
                    boxGeometry.Y ?? throw new global::System.ArgumentNullException(),
                    boxGeometry.Width ?? throw new global::System.ArgumentNullException(),
                    boxGeometry.Height ?? throw new global::System.ArgumentNullException());
            }
            else
            {
                // Geometry kinds beyond path, segment and box are not supported.
                throw new global::System.NotSupportedException();
            }

            return entity;
        }

        /// <summary>
        /// An empty point list is allowed and yields an empty list.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points> MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PointsNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationPointData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            var entities = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points>();
            foreach (var data in list)
            {
                entities.Add(MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points(data));
            }

            return entities;
        }

        /// <summary>
        /// Each path point needs both X and Y and the exact discriminator "AnnotationPoint".
        /// </summary>
        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points(global::Ixdalor.GraphQL.State.AnnotationPointData data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points entity = null;
            if (data.__typename.Equals("AnnotationPoint", global::System.StringComparison.Ordinal))
            {
                entity = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points_AnnotationPoint(
                    data.X ?? throw new global::System.ArgumentNullException(),
                    data.Y ?? throw new global::System.ArgumentNullException());
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return entity;
        }

        /// <summary>
        /// The start point follows the same rules as a path point, but builds the Start result
        /// type.
        /// </summary>
        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start(global::Ixdalor.GraphQL.State.AnnotationPointData data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start entity = null;
            if (data.__typename.Equals("AnnotationPoint", global::System.StringComparison.Ordinal))
            {
                entity = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start_AnnotationPoint(
                    data.X ?? throw new global::System.ArgumentNullException(),
                    data.Y ?? throw new global::System.ArgumentNullException());
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return entity;
        }

        /// <summary>
        /// The end point follows the same rules as a path point, but builds the End result type.
        /// </summary>
        private global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End MapNonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End(global::Ixdalor.GraphQL.State.AnnotationPointData data)
        {
            global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End entity = null;
            if (data.__typename.Equals("AnnotationPoint", global::System.StringComparison.Ordinal))
            {
                entity = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End_AnnotationPoint(
                    data.X ?? throw new global::System.ArgumentNullException(),
                    data.Y ?? throw new global::System.ArgumentNullException());
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return entity;
        }

        /// <summary>
        /// Seen receipts are required as a list but may be empty; a new reply that nobody has read
        /// yet gives an empty list.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy> MapNonNullableICreateComment_Messages_CreateComment_SeenByNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.MessageSeenReceiptData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            var entities = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy>();
            foreach (var data in list)
            {
                entities.Add(MapNonNullableICreateComment_Messages_CreateComment_SeenBy(data));
            }

            return entities;
        }

        /// <summary>
        /// Each receipt needs its SeenAt value and a user. The receipt user type has no profile
        /// picture field.
        /// </summary>
        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy MapNonNullableICreateComment_Messages_CreateComment_SeenBy(global::Ixdalor.GraphQL.State.MessageSeenReceiptData data)
        {
            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy entity = null;
            if (data.__typename.Equals("MessageSeenReceipt", global::System.StringComparison.Ordinal))
            {
                // SeenAt is unwrapped from its nullable form, and the user is checked for null
                // before it is mapped.
                entity = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_SeenBy_MessageSeenReceipt(
                    data.SeenAt ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableICreateComment_Messages_CreateComment_SeenBy_User(data.User ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return entity;
        }

        /// <summary>
        /// Unlike the other user mappers, this one passes only Id and DisplayName. Any
        /// ProfilePictureUrl in the data is not carried into the receipt user.
        /// </summary>
        private global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy_User MapNonNullableICreateComment_Messages_CreateComment_SeenBy_User(global::Ixdalor.GraphQL.State.PublicUserData data)
        {
            global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy_User entity = null;
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                // Both fields are required. A receipt whose user has no display name aborts the
                // whole result.
                entity = new global::Ixdalor.GraphQL.State.CreateComment_Messages_CreateComment_SeenBy_User_PublicUser(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.DisplayName ?? throw new global::System.ArgumentNullException());
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return entity;
        }

        /// <summary>
        /// The non-generic interface entry point forwards to the typed Create, so both paths share
        /// the same checks and exceptions.
        /// </summary>
        object global::StrawberryShake.IOperationResultDataFactory.Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            // The typed result is returned as an object. Callers that use this path must cast it
            // themselves.
            return Create(dataInfo, snapshot);
        }
    }
    
    /// <summary>
    /// Reply to an existing thread/channel with rich text and optional annotations
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateReplyResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateReplyResultInfo"/> class.
        /// </summary>
        public CreateReplyResultInfo(global::Ixdalor.GraphQL.State.MessageMutationsData messages)
        {
            // The raw wrapper is stored as given. It is not checked for null until the factory
            // maps it.
            Messages = messages;
        }
        
        /// <summary>
        /// The factory reads this property and hands it to the top-level mapper.
        /// </summary>
        public global::Ixdalor.GraphQL.State.MessageMutationsData Messages { get; }
        
        /// <summary>
        /// Gets the entities associated with this result.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = global::System.Array.Empty<global::StrawberryShake.EntityId>();

        /// <summary>
        /// Gets the version of the data that is represented by this result.
        /// </summary>
        public ulong Version { get; } = 0;

        /// <summary>
        /// Builds a new info that wraps the same Messages instance. The version argument is not
        /// stored, so Version on the returned object stays 0.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            // No entity ids are tracked for this result, so the new info differs from the old one
            // only in being a separate instance.
            return new CreateReplyResultInfo(Messages);
        }
    }
}
