/*
 * Turns the stored data of a clear-expiration mutation response into the typed
 * ClearUploadLinkExpirationResult handed to callers. Create accepts only a
 * ClearUploadLinkExpirationResultInfo. It then goes down two levels: the UploadLinkMutationsData
 * container is unwrapped to its ClearExpiration field, and that link's id and expiry are copied
 * into the result. Each level compares __typename ordinally and throws NotSupportedException for
 * any other name. A missing required field throws ArgumentNullException, so a partly built result
 * is never returned. The factory keeps no state and does not read the snapshot argument.
 */
using System;
using System.Text.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// A factory for <see cref="ClearUploadLinkExpirationResult"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class ClearUploadLinkExpirationResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<ClearUploadLinkExpirationResult>
    {
        /// <summary>
        /// Takes no dependencies, so each call to Create works only from the data info passed in.
        /// </summary>
        public ClearUploadLinkExpirationResultFactory()
        {
        }

        /// <inheritdoc />
        Type global::StrawberryShake.IOperationResultDataFactory.ResultType =>
            typeof(IClearUploadLinkExpirationResult);

        /// <inheritdoc />
        public ClearUploadLinkExpirationResult Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Only the matching info type can be mapped; an info for any other operation falls
            // through to the ArgumentException below.
            if (dataInfo is ClearUploadLinkExpirationResultInfo resultInfo)
            {
                return new ClearUploadLinkExpirationResult(
                    MapNonNullableIClearUploadLinkExpiration_UploadLinks(resultInfo.UploadLinks));
            }
            else
            {
                throw new ArgumentException("ClearUploadLinkExpirationResultInfo expected.");
            }
        }

        private global::Ixdalor.GraphQL.IClearUploadLinkExpiration_UploadLinks
            MapNonNullableIClearUploadLinkExpiration_UploadLinks(
                global::Ixdalor.GraphQL.State.UploadLinkMutationsData data)
        {
            global::Ixdalor.GraphQL.IClearUploadLinkExpiration_UploadLinks result = null;

            // The ordinal comparison is case sensitive, so a name such as "uploadLinkMutations"
            // does not match and goes to the NotSupportedException branch.
            if (data.__typename.Equals("UploadLinkMutations", global::System.StringComparison.Ordinal))
            {
                // ClearExpiration is required: if it is null, ArgumentNullException is thrown
                // before the inner mapper runs.
                result = new ClearUploadLinkExpiration_UploadLinks_UploadLinkMutations(
                    MapNonNullableIClearUploadLinkExpiration_UploadLinks_ClearExpiration(
                        data.ClearExpiration ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return result;
        }

        private global::Ixdalor.GraphQL.IClearUploadLinkExpiration_UploadLinks_ClearExpiration
            MapNonNullableIClearUploadLinkExpiration_UploadLinks_ClearExpiration(
                global::Ixdalor.GraphQL.State.UploadLinkData data)
        {
            global::Ixdalor.GraphQL.IClearUploadLinkExpiration_UploadLinks_ClearExpiration result = null;

            if (data.__typename.Equals("UploadLink", global::System.StringComparison.Ordinal))
            {
                // Id must be present, but ExpiresAt is passed as is, so the result may carry a
                // null expiry.
                result = new ClearUploadLinkExpiration_UploadLinks_ClearExpiration_UploadLink(
                    data.Id ?? throw new ArgumentNullException(),
                    data.ExpiresAt);
            }
            else
            {
                throw new NotSupportedException();
            }

            return result;
        }

        /// <summary>
        /// Non-generic entry point for callers that hold only IOperationResultDataFactory; it
        /// forwards to the typed Create, so both paths share the same checks.
        /// </summary>
        object global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo info,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot) =>
            Create(info, snapshot);
    }
}
