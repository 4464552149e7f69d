/*
 * Builds the typed result of the link-cover update from its data by walking two levels: the
 * LinkMutationsData held in Links, then the LinkData in its Update. Create accepts only an
 * UpdateLinkCoverResultInfo. The first mapper requires the type name "LinkMutations" and a
 * non-null Update. The second requires "Link" and a non-null Id. A wrong type name or a missing
 * required value at either level throws, so a result exists only when every check passes.
 */
#pragma warning disable CS1591

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class UpdateLinkCoverResultFactory : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.UpdateLinkCoverResult>
    {
        public UpdateLinkCoverResultFactory()
        {
        }
    
        /// <summary>
        /// Reports the interface IUpdateLinkCoverResult rather than the concrete class as the
        /// produced type.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
            => typeof(global::Ixdalor.GraphQL.IUpdateLinkCoverResult);
    
        public global::Ixdalor.GraphQL.State.UpdateLinkCoverResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is global::Ixdalor.GraphQL.State.UpdateLinkCoverResultInfo resultInfo)
            {
                return new global::Ixdalor.GraphQL.State.UpdateLinkCoverResult(
                    MapNonNullableIUpdateLinkCover_Links(resultInfo.Links));
            }
    
            // Any info object other than UpdateLinkCoverResultInfo ends here with
            // ArgumentException.
            throw new global::System.ArgumentException("UpdateLinkCoverResultInfo expected.");
        }
    
        private global::Ixdalor.GraphQL.IUpdateLinkCover_Links MapNonNullableIUpdateLinkCover_Links(global::Ixdalor.GraphQL.State.LinkMutationsData data)
        {
            global::Ixdalor.GraphQL.IUpdateLinkCover_Links result;
            // Ordinal, case-sensitive match. A different type name at this level throws
            // NotSupportedException before Update is examined.
            if (data.__typename.Equals("LinkMutations", global::System.StringComparison.Ordinal))
            {
                // Update is checked before descending, so the inner mapper always receives a
                // non-null LinkData.
                if (data.Update is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                result = new global::Ixdalor.GraphQL.State.UpdateLinkCover_Links_LinkMutations(
                    MapNonNullableIUpdateLinkCover_Links_Update(data.Update));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
    
            return result;
        }
    
        private global::Ixdalor.GraphQL.IUpdateLinkCover_Links_Update MapNonNullableIUpdateLinkCover_Links_Update(global::Ixdalor.GraphQL.State.LinkData data)
        {
            global::Ixdalor.GraphQL.IUpdateLinkCover_Links_Update result;
            if (data.__typename.Equals("Link", global::System.StringComparison.Ordinal))
            {
                // Only Id is required at this level. Cover goes into the result without a check,
                // so a null cover passes straight through.
                if (data.Id is null)
                {
                    throw new global::System.ArgumentNullException();
                }

                result = new global::Ixdalor.GraphQL.State.UpdateLinkCover_Links_Update_Link(
                    (global::System.Guid)data.Id,
                    data.Cover);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
    
            return result;
        }
    
        /// <summary>
        /// Untyped interface entry that forwards to the typed Create and boxes its result as
        /// object.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
            => Create(dataInfo, snapshot);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class UpdateLinkCoverResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public UpdateLinkCoverResultInfo(global::Ixdalor.GraphQL.State.LinkMutationsData links)
        {
            Links = links;
        }
    
        public global::Ixdalor.GraphQL.State.LinkMutationsData Links { get; }
    
        /// <summary>
        /// Always an empty array, so this result reports no entity ids.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId>
            EntityIds { get; } = global::System.Array.Empty<global::StrawberryShake.EntityId>();
    
        public ulong Version { get; }
    
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new UpdateLinkCoverResultInfo(Links);
    }
}
#pragma warning restore CS1591
