/*
 * Builds the typed CreateLinkResult from the stored data of a create-link mutation response.
 * Create accepts only a CreateLinkResultInfo and unwraps its LinkMutationsData container to the
 * Create field. It then copies the new link's id, name, type and URL into the result object. Each
 * level checks __typename ordinally, throwing NotSupportedException for an unknown name and
 * ArgumentNullException for any missing field. The snapshot argument is unused.
 */
using System;
using System.Text.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// A factory for <see cref="CreateLinkResult"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateLinkResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<CreateLinkResult>
    {
        /// <summary>
        /// No fields or dependencies; each mapping works only from its input.
        /// </summary>
        public CreateLinkResultFactory()
        {
        }

        /// <inheritdoc />
        Type global::StrawberryShake.IOperationResultDataFactory.ResultType =>
            typeof(ICreateLinkResult);

        /// <inheritdoc />
        public CreateLinkResult Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Rejects any info type other than CreateLinkResultInfo with the ArgumentException
            // below.
            if (dataInfo is CreateLinkResultInfo resultInfo)
            {
                return new CreateLinkResult(
                    MapNonNullableICreateLink_Links(resultInfo.Links));
            }
            else
            {
                throw new ArgumentException("CreateLinkResultInfo expected.");
            }
        }

        private global::Ixdalor.GraphQL.ICreateLink_Links
            MapNonNullableICreateLink_Links(
                global::Ixdalor.GraphQL.State.LinkMutationsData data)
        {
            global::Ixdalor.GraphQL.ICreateLink_Links result = null;

            if (data.__typename.Equals("LinkMutations", global::System.StringComparison.Ordinal))
            {
                // A null Create field throws ArgumentNullException instead of producing a
                // container with nothing inside.
                result = new CreateLink_Links_LinkMutations(
                    MapNonNullableICreateLink_Links_Create(
                        data.Create ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return result;
        }

        private global::Ixdalor.GraphQL.ICreateLink_Links_Create
            MapNonNullableICreateLink_Links_Create(
                global::Ixdalor.GraphQL.State.LinkData data)
        {
            global::Ixdalor.GraphQL.ICreateLink_Links_Create result = null;

            if (data.__typename.Equals("Link", global::System.StringComparison.Ordinal))
            {
                // All four fields are required. Arguments are evaluated left to right, so if both
                // Name and Url are null, the throw comes from Name.
                result = new CreateLink_Links_Create_Link(
                    data.Id ?? throw new ArgumentNullException(),
                    data.Name ?? throw new ArgumentNullException(),
                    data.LinkType ?? throw new ArgumentNullException(),
                    data.Url ?? throw new ArgumentNullException());
            }
            else
            {
                throw new NotSupportedException();
            }

            return result;
        }

        /// <summary>
        /// Forwards the non-generic interface call to the typed Create, so both paths apply the
        /// same validation.
        /// </summary>
        object global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo info,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot) =>
            Create(info, snapshot);
    }
}
