/*
 * Maps the stored data of a create-upload-link mutation response to the typed
 * CreateUploadLinkResult. Create accepts only a CreateUploadLinkResultInfo and unwraps its
 * UploadLinkMutationsData container to the Create field. It then copies the new upload link's id
 * and name into the result. Each level checks __typename with an ordinal comparison, throwing
 * NotSupportedException for an unexpected name and ArgumentNullException when a required field is
 * null. The snapshot argument is not used.
 */
using System;
using System.Text.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// A factory for <see cref="CreateUploadLinkResult"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateUploadLinkResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<CreateUploadLinkResult>
    {
        /// <summary>
        /// Stateless factory; nothing carries over from one Create call to the next.
        /// </summary>
        public CreateUploadLinkResultFactory()
        {
        }

        /// <inheritdoc />
        Type global::StrawberryShake.IOperationResultDataFactory.ResultType =>
            typeof(ICreateUploadLinkResult);

        /// <inheritdoc />
        public CreateUploadLinkResult Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Any other info type, including one for a different upload-link operation, is
            // rejected with ArgumentException.
            if (dataInfo is CreateUploadLinkResultInfo resultInfo)
            {
                return new CreateUploadLinkResult(
                    MapNonNullableICreateUploadLink_UploadLinks(resultInfo.UploadLinks));
            }
            else
            {
                throw new ArgumentException("CreateUploadLinkResultInfo expected.");
            }
        }

        private global::Ixdalor.GraphQL.ICreateUploadLink_UploadLinks
            MapNonNullableICreateUploadLink_UploadLinks(
                global::Ixdalor.GraphQL.State.UploadLinkMutationsData data)
        {
            global::Ixdalor.GraphQL.ICreateUploadLink_UploadLinks result = null;

            if (data.__typename.Equals("UploadLinkMutations", global::System.StringComparison.Ordinal))
            {
                // Create must be non-null here; a null field stops the mapping with
                // ArgumentNullException.
                result = new CreateUploadLink_UploadLinks_UploadLinkMutations(
                    MapNonNullableICreateUploadLink_UploadLinks_Create(
                        data.Create ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return result;
        }

        private global::Ixdalor.GraphQL.ICreateUploadLink_UploadLinks_Create
            MapNonNullableICreateUploadLink_UploadLinks_Create(
                global::Ixdalor.GraphQL.State.UploadLinkData data)
        {
            global::Ixdalor.GraphQL.ICreateUploadLink_UploadLinks_Create result = null;

            if (data.__typename.Equals("UploadLink", global::System.StringComparison.Ordinal))
            {
                // Only Id and Name are taken from the upload link, and both must be present.
                result = new CreateUploadLink_UploadLinks_Create_UploadLink(
                    data.Id ?? throw new ArgumentNullException(),
                    data.Name ?? throw new ArgumentNullException());
            }
            else
            {
                throw new NotSupportedException();
            }

            return result;
        }

        /// <summary>
        /// Exposes the typed Create to non-generic callers, returning the same result as object.
        /// </summary>
        object global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo info,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot) =>
            Create(info, snapshot);
    }
}
