/*
 * Maps the stored data of a delete-link mutation response to the typed DeleteLinkResult. Create
 * accepts only a DeleteLinkResultInfo and unwraps its LinkMutationsData container to the Delete
 * field. Only the deleted link's id is kept. Each level checks __typename ordinally and throws
 * NotSupportedException for another name, and a null required field throws ArgumentNullException.
 * The snapshot argument is not read.
 */
using System;
using System.Text.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// A factory for <see cref="DeleteLinkResult"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class DeleteLinkResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<DeleteLinkResult>
    {
        /// <summary>
        /// Holds no state; Create reads only the info passed to it.
        /// </summary>
        public DeleteLinkResultFactory()
        {
        }

        /// <inheritdoc />
        Type global::StrawberryShake.IOperationResultDataFactory.ResultType =>
            typeof(IDeleteLinkResult);

        /// <inheritdoc />
        public DeleteLinkResult Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Only the matching info type maps; any other throws ArgumentException.
            if (dataInfo is DeleteLinkResultInfo resultInfo)
            {
                return new DeleteLinkResult(
                    MapNonNullableIDeleteLink_Links(resultInfo.Links));
            }
            else
            {
                throw new ArgumentException("DeleteLinkResultInfo expected.");
            }
        }

        private global::Ixdalor.GraphQL.IDeleteLink_Links
            MapNonNullableIDeleteLink_Links(
                global::Ixdalor.GraphQL.State.LinkMutationsData data)
        {
            global::Ixdalor.GraphQL.IDeleteLink_Links result = null;

            if (data.__typename.Equals("LinkMutations", global::System.StringComparison.Ordinal))
            {
                // Delete is required; a null field throws ArgumentNullException before the inner
                // mapper runs.
                result = new DeleteLink_Links_LinkMutations(
                    MapNonNullableIDeleteLink_Links_Delete(
                        data.Delete ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return result;
        }

        private global::Ixdalor.GraphQL.IDeleteLink_Links_Delete
            MapNonNullableIDeleteLink_Links_Delete(
                global::Ixdalor.GraphQL.State.LinkData data)
        {
            global::Ixdalor.GraphQL.IDeleteLink_Links_Delete result = null;

            if (data.__typename.Equals("Link", global::System.StringComparison.Ordinal))
            {
                // The id is the only field copied and must be non-null.
                result = new DeleteLink_Links_Delete_Link(
                    data.Id ?? throw new ArgumentNullException());
            }
            else
            {
                throw new NotSupportedException();
            }

            return result;
        }

        /// <summary>
        /// Non-generic interface form that forwards to the typed Create with the same checks.
        /// </summary>
        object global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo info,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot) =>
            Create(info, snapshot);
    }
}
