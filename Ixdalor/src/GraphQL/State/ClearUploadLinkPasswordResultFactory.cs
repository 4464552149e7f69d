/*
 * Maps the stored data of a clear-password mutation response to the typed
 * ClearUploadLinkPasswordResult. Create checks that it received a
 * ClearUploadLinkPasswordResultInfo. It then unwraps the UploadLinkMutationsData container to its
 * ClearPassword field and copies that link's id and password flag into the result. Each step
 * compares __typename ordinally and throws NotSupportedException for any other name. A missing
 * required field throws ArgumentNullException, so no half-built result escapes. The snapshot
 * argument is not read.
 */
using System;
using System.Text.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// A factory for <see cref="ClearUploadLinkPasswordResult"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class ClearUploadLinkPasswordResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<ClearUploadLinkPasswordResult>
    {
        /// <summary>
        /// Stateless; everything Create needs comes from the data info argument.
        /// </summary>
        public ClearUploadLinkPasswordResultFactory()
        {
        }

        /// <inheritdoc />
        Type global::StrawberryShake.IOperationResultDataFactory.ResultType =>
            typeof(IClearUploadLinkPasswordResult);

        /// <inheritdoc />
        public ClearUploadLinkPasswordResult Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Any other IOperationResultDataInfo, even one for a different upload-link mutation,
            // ends in the ArgumentException below.
            if (dataInfo is ClearUploadLinkPasswordResultInfo resultInfo)
            {
                return new ClearUploadLinkPasswordResult(
                    MapNonNullableIClearUploadLinkPassword_UploadLinks(resultInfo.UploadLinks));
            }
            else
            {
                throw new ArgumentException("ClearUploadLinkPasswordResultInfo expected.");
            }
        }

        private global::Ixdalor.GraphQL.IClearUploadLinkPassword_UploadLinks
            MapNonNullableIClearUploadLinkPassword_UploadLinks(
                global::Ixdalor.GraphQL.State.UploadLinkMutationsData data)
        {
            global::Ixdalor.GraphQL.IClearUploadLinkPassword_UploadLinks result = null;

            if (data.__typename.Equals("UploadLinkMutations", global::System.StringComparison.Ordinal))
            {
                // ClearPassword must be non-null; a null field throws here, before any result
                // object is built.
                result = new ClearUploadLinkPassword_UploadLinks_UploadLinkMutations(
                    MapNonNullableIClearUploadLinkPassword_UploadLinks_ClearPassword(
                        data.ClearPassword ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return result;
        }

        private global::Ixdalor.GraphQL.IClearUploadLinkPassword_UploadLinks_ClearPassword
            MapNonNullableIClearUploadLinkPassword_UploadLinks_ClearPassword(
                global::Ixdalor.GraphQL.State.UploadLinkData data)
        {
            global::Ixdalor.GraphQL.IClearUploadLinkPassword_UploadLinks_ClearPassword result = null;

            if (data.__typename.Equals("UploadLink", global::System.StringComparison.Ordinal))
            {
                // Both Id and PasswordRequired are required, so the result never holds an unknown
                // password flag; a null in either throws ArgumentNullException.
                result = new ClearUploadLinkPassword_UploadLinks_ClearPassword_UploadLink(
                    data.Id ?? throw new ArgumentNullException(),
                    data.PasswordRequired ?? throw new ArgumentNullException());
            }
            else
            {
                throw new NotSupportedException();
            }

            return result;
        }

        /// <summary>
        /// Lets non-generic callers obtain the result as object through the same typed Create and
        /// its checks.
        /// </summary>
        object global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo info,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot) =>
            Create(info, snapshot);
    }
}
