/*
 * Maps the data of the link update into its typed result, first through LinkMutationsData and then
 * through the updated LinkData. Create accepts only UpdateLinkResultInfo. The outer mapper
 * requires the type name "LinkMutations" and a non-null Update. The inner mapper requires "Link"
 * and seven non-null fields. Every field copied into the Link result here is required, so the
 * first missing one throws ArgumentNullException and no result is built.
 */
#pragma warning disable CS1591

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class UpdateLinkResultFactory : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.UpdateLinkResult>
    {
        public UpdateLinkResultFactory()
        {
        }
    
        /// <summary>
        /// Reports the interface IUpdateLinkResult rather than the concrete class as the produced
        /// type.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
            => typeof(global::Ixdalor.GraphQL.IUpdateLinkResult);
    
        public global::Ixdalor.GraphQL.State.UpdateLinkResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // The pattern match both checks and casts the info. Any other info class skips to the
            // ArgumentException below.
            if (dataInfo is global::Ixdalor.GraphQL.State.UpdateLinkResultInfo resultInfo)
            {
                return new global::Ixdalor.GraphQL.State.UpdateLinkResult(
                    MapNonNullableIUpdateLink_Links(resultInfo.Links));
            }
    
            throw new global::System.ArgumentException("UpdateLinkResultInfo expected.");
        }
    
        private global::Ixdalor.GraphQL.IUpdateLink_Links MapNonNullableIUpdateLink_Links(global::Ixdalor.GraphQL.State.LinkMutationsData data)
        {
            global::Ixdalor.GraphQL.IUpdateLink_Links result;
            // Ordinal, case-sensitive comparison. Any type name other than exactly "LinkMutations"
            // throws NotSupportedException.
            if (data.__typename.Equals("LinkMutations", global::System.StringComparison.Ordinal))
            {
                // Update is required here so that the inner mapper is never called with null.
                if (data.Update is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                result = new global::Ixdalor.GraphQL.State.UpdateLink_Links_LinkMutations(
                    MapNonNullableIUpdateLink_Links_Update(data.Update));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
    
            return result;
        }
    
        private global::Ixdalor.GraphQL.IUpdateLink_Links_Update MapNonNullableIUpdateLink_Links_Update(global::Ixdalor.GraphQL.State.LinkData data)
        {
            global::Ixdalor.GraphQL.IUpdateLink_Links_Update result;
            if (data.__typename.Equals("Link", global::System.StringComparison.Ordinal))
            {
                // The checks run in the order of the constructor arguments. For example, data with
                // both Name and AllowUploads null throws at the Name check. Each check runs before
                // its cast to Guid or bool, where a null would otherwise raise
                // InvalidOperationException with a less direct message.
                if (data.Id is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                if (data.Name is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                if (data.AllowComments is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                if (data.AllowDownloads is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                if (data.AllowUploads is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                if (data.RequireFolderName is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                if (data.KeepFolderStructure is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                // Name is passed on as it is once its check has passed. The five flags are
                // unwrapped from their nullable form into plain bool values.
                result = new global::Ixdalor.GraphQL.State.UpdateLink_Links_Update_Link(
                    (global::System.Guid)data.Id,
                    data.Name,
                    (bool)data.AllowComments,
                    (bool)data.AllowDownloads,
                    (bool)data.AllowUploads,
                    (bool)data.RequireFolderName,
                    (bool)data.KeepFolderStructure);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
    
            return result;
        }
    
        /// <summary>
        /// Untyped interface entry that forwards to the typed Create, so both paths apply the same
        /// checks.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
            => Create(dataInfo, snapshot);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class UpdateLinkResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public UpdateLinkResultInfo(global::Ixdalor.GraphQL.State.LinkMutationsData links)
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
            => new UpdateLinkResultInfo(Links);
    }
}
#pragma warning restore CS1591
