#pragma warning disable 1591

namespace Ixdalor.GraphQL.State 
{
    using System = global::System;
    
    
    /// <summary>
    /// Delete a comment.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class DeleteCommentResultFactory : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.DeleteCommentResult>, global::StrawberryShake.IOperationResultDataFactory
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteCommentResultFactory"/> class.
        /// </summary>
        public DeleteCommentResultFactory()
        {
        }
        
        /// <summary>
        /// Gets the result data type.
        /// </summary>
        System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
        {
            get
            {
                // Reports the interface type IDeleteCommentResult, not the concrete
                // DeleteCommentResult that the typed Create returns.
                return typeof(global::Ixdalor.GraphQL.IDeleteCommentResult);
            }
        }

        /// <summary>
        /// Creates a new instance of <see cref="DeleteCommentResult"/> from the specified <paramref name="dataInfo"/>.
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
        public global::Ixdalor.GraphQL.State.DeleteCommentResult Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot snapshot = null)
        {
            // Only a DeleteCommentResultInfo is accepted; a CreateReplyResultInfo throws
            // ArgumentException even though both wrap MessageMutationsData. The snapshot is
            // unused.
            if (dataInfo is global::Ixdalor.GraphQL.State.DeleteCommentResultInfo deleteCommentResultInfo)
            {
                return new global::Ixdalor.GraphQL.State.DeleteCommentResult(MapNonNullableIDeleteComment_Messages(deleteCommentResultInfo.Messages));
            }

            throw new global::System.ArgumentException("DeleteCommentResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IDeleteComment_Messages MapNonNullableIDeleteComment_Messages(global::Ixdalor.GraphQL.State.MessageMutationsData data)
        {
            global::Ixdalor.GraphQL.IDeleteComment_Messages entity = null;
            if (data.__typename.Equals("MessageMutations", global::System.StringComparison.Ordinal))
            {
                // Delete is required: a delete that returns no message fails the whole result.
                entity = new global::Ixdalor.GraphQL.State.DeleteComment_Messages_MessageMutations(
                    MapNonNullableIDeleteComment_Messages_Delete(data.Delete ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return entity;
        }

        /// <summary>
        /// Only Id (required) and ParentId (may be null) are read; every other message field the
        /// server sends is ignored, so a sparse reply is enough for a delete.
        /// </summary>
        private global::Ixdalor.GraphQL.IDeleteComment_Messages_Delete MapNonNullableIDeleteComment_Messages_Delete(global::Ixdalor.GraphQL.State.MessageData data)
        {
            global::Ixdalor.GraphQL.IDeleteComment_Messages_Delete entity = null;
            if (data.__typename.Equals("Message", global::System.StringComparison.Ordinal))
            {
                entity = new global::Ixdalor.GraphQL.DeleteComment_Messages_Delete_Message(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.ParentId);
            }
            else
            {
                // Any __typename other than the exact, case-sensitive "Message" is rejected.
                throw new global::System.NotSupportedException();
            }

            return entity;
        }

        object global::StrawberryShake.IOperationResultDataFactory.Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            return Create(dataInfo, snapshot);
        }
    }
    
    /// <summary>
    /// Delete a comment.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class DeleteCommentResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteCommentResultInfo"/> class.
        /// </summary>
        public DeleteCommentResultInfo(global::Ixdalor.GraphQL.State.MessageMutationsData messages)
        {
            // Messages is stored without a null check; a null value fails later inside Create with
            // NullReferenceException.
            Messages = messages;
        }
        
        public global::Ixdalor.GraphQL.State.MessageMutationsData Messages { get; }
        
        /// <summary>
        /// Gets the entities associated with this result.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = global::System.Array.Empty<global::StrawberryShake.EntityId>();

        /// <summary>
        /// Gets the version of the data that is represented by this result.
        /// </summary>
        public ulong Version { get; } = 0;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            // The version argument is dropped and Version stays 0 in the copy.
            return new DeleteCommentResultInfo(Messages);
        }
    }
}
