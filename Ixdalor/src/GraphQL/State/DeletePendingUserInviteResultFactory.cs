using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using StrawberryShake;
using StrawberryShake.Internal;

#nullable enable

namespace Ixdalor.GraphQL.State
{
    /// <inheritdoc />
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class DeletePendingUserInviteResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.DeletePendingUserInviteResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        /// <summary>
        /// Creates a new instance of <see cref="DeletePendingUserInviteResultFactory"/>.
        /// </summary>
        public DeletePendingUserInviteResultFactory()
        {
        }

        /// <inheritdoc />
        Type global::StrawberryShake.IOperationResultDataFactory.ResultType 
            => typeof(global::Ixdalor.GraphQL.IDeletePendingUserInviteResult);

        /// <summary>
        /// Creates a new instance of <see cref="global::Ixdalor.GraphQL.IDeletePendingUserInviteResult"/> from the
        /// <paramref name="dataInfo"/>.
        /// </summary>
        /// <param name="dataInfo">
        /// A dataInfo that contains the result data.
        /// </param>
        /// <param name="snapshot">
        /// The entity store snapshot that contains the entity data.
        /// </param>
        /// <returns>
        /// Returns a new instance of <see cref="global::Ixdalor.GraphQL.IDeletePendingUserInviteResult"/>.
        /// </returns>
        public global::Ixdalor.GraphQL.State.DeletePendingUserInviteResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            var typedDataInfo = dataInfo as global::Ixdalor.GraphQL.State.DeletePendingUserInviteResultInfo;
            if (typedDataInfo is not null)
            {
                return new global::Ixdalor.GraphQL.State.DeletePendingUserInviteResult(MapNonNullableIDeletePendingUserInvite_UserInvites(typedDataInfo.UserInvites)!);
            }
            throw new global::System.ArgumentException("DeletePendingUserInviteResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IDeletePendingUserInvite_UserInvites? MapNonNullableIDeletePendingUserInvite_UserInvites(
            global::Ixdalor.GraphQL.State.UserInviteMutationsData data)
        {
            global::Ixdalor.GraphQL.IDeletePendingUserInvite_UserInvites? result = null;
        			if (data.__typename.Equals("UserInviteMutations", global::System.StringComparison.Ordinal))
        			{
        				#nullable disable warnings
        switch (data.DeletePendingUserInvite ?? throw new global::System.ArgumentNullException())
        				#nullable enable
        				{
        					case global::System.Guid id:
        						 result = new global::Ixdalor.GraphQL.State.DeletePendingUserInvite_UserInvites_UserInviteMutations(id);
        						break;
        
        					default:
        						throw new global::System.NotSupportedException();
        				}
        			}
        			else
        			{
        				throw new global::System.NotSupportedException();
        			}
            return result;
        }


        /// <inheritdoc />
        object global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
            => Create(dataInfo, snapshot);
    }
}
