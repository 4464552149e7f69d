/*
 * Maps the data of the upload-link update into its typed result, first through
 * UploadLinkMutationsData and then through the updated UploadLinkData. Create accepts only
 * UpdateUploadLinkResultInfo and hands its UploadLinks to the outer mapper. The outer mapper
 * requires the type name "UploadLinkMutations" and a non-null Update before it calls the inner
 * mapper. The inner mapper requires "UploadLink" with Id, Name and PasswordRequired present, while
 * ExpiresAt may be null.
 */
#pragma warning disable CS1591

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class UpdateUploadLinkResultFactory : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.UpdateUploadLinkResult>
    {
        public UpdateUploadLinkResultFactory()
        {
        }
    
        /// <summary>
        /// Reports the interface IUpdateUploadLinkResult rather than the concrete class as the
        /// produced type.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
            => typeof(global::Ixdalor.GraphQL.IUpdateUploadLinkResult);
    
        public global::Ixdalor.GraphQL.State.UpdateUploadLinkResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Only an UpdateUploadLinkResultInfo is mapped. Any other info class throws
            // ArgumentException below.
            if (dataInfo is global::Ixdalor.GraphQL.State.UpdateUploadLinkResultInfo resultInfo)
            {
                return new global::Ixdalor.GraphQL.State.UpdateUploadLinkResult(
                    MapNonNullableIUpdateUploadLink_UploadLinks(resultInfo.UploadLinks));
            }
    
            throw new global::System.ArgumentException("UpdateUploadLinkResultInfo expected.");
        }
    
        private global::Ixdalor.GraphQL.IUpdateUploadLink_UploadLinks MapNonNullableIUpdateUploadLink_UploadLinks(global::Ixdalor.GraphQL.State.UploadLinkMutationsData data)
        {
            global::Ixdalor.GraphQL.IUpdateUploadLink_UploadLinks result;
            // Ordinal, case-sensitive match. Another type name throws NotSupportedException before
            // Update is read.
            if (data.__typename.Equals("UploadLinkMutations", global::System.StringComparison.Ordinal))
            {
                // Update must be present. Otherwise the inner mapper would be handed null.
                if (data.Update is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                result = new global::Ixdalor.GraphQL.State.UpdateUploadLink_UploadLinks_UploadLinkMutations(
                    MapNonNullableIUpdateUploadLink_UploadLinks_Update(data.Update));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
    
            return result;
        }
    
        private global::Ixdalor.GraphQL.IUpdateUploadLink_UploadLinks_Update MapNonNullableIUpdateUploadLink_UploadLinks_Update(global::Ixdalor.GraphQL.State.UploadLinkData data)
        {
            global::Ixdalor.GraphQL.IUpdateUploadLink_UploadLinks_Update result;
            if (data.__typename.Equals("UploadLink", global::System.StringComparison.Ordinal))
            {
                // Id and Name are checked before use. Id must be non-null because it is unwrapped
                // to Guid.
                if (data.Id is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                if (data.Name is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                // ExpiresAt is optional. It is read into a local without a check, so a link with
                // no expiry maps to a null expiresAt instead of failing.
                global::System.DateTimeOffset? expiresAt = data.ExpiresAt;
    
                // PasswordRequired is required and unwrapped to bool. A null here throws even when
                // Id and Name were valid.
                if (data.PasswordRequired is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                result = new global::Ixdalor.GraphQL.State.UpdateUploadLink_UploadLinks_Update_UploadLink(
                    (global::System.Guid)data.Id,
                    data.Name,
                    expiresAt,
                    (bool)data.PasswordRequired);
            }
            else
            {
                // Any type name other than "UploadLink" ends the mapping here.
                throw new global::System.NotSupportedException();
            }
    
            return result;
        }
    
        /// <summary>
        /// Untyped interface entry that forwards to the typed Create and boxes its result.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
            => Create(dataInfo, snapshot);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class UpdateUploadLinkResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public UpdateUploadLinkResultInfo(global::Ixdalor.GraphQL.State.UploadLinkMutationsData uploadLinks)
        {
            UploadLinks = uploadLinks;
        }
    
        public global::Ixdalor.GraphQL.State.UploadLinkMutationsData UploadLinks { get; }
    
        /// <summary>
        /// Always an empty array, so this result reports no entity ids.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId>
            EntityIds { get; } = global::System.Array.Empty<global::StrawberryShake.EntityId>();
    
        public ulong Version { get; }
    
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new UpdateUploadLinkResultInfo(UploadLinks);
    }
}
#pragma warning restore CS1591
