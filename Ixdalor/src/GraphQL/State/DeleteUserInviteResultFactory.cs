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
    public class DeleteUserInviteResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.DeleteUserInviteResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        /// <summary>
        /// Creates a new instance of <see cref="DeleteUserInviteResultFactory"/>.
        /// </summary>
        public DeleteUserInviteResultFactory()
        {
        }

        /// <inheritdoc />
        Type global::StrawberryShake.IOperationResultDataFactory.ResultType 
            => typeof(global::Ixdalor.GraphQL.IDeleteUserInviteResult);

        /// <summary>
        /// Creates a new instance of <see cref="global::Ixdalor.GraphQL.IDeleteUserInviteResult"/> from the
        /// <paramref name="dataInfo"/>.
        /// </summary>
        /// <param name="dataInfo">
        /// A dataInfo that contains the result data.
        /// </param>
        /// <param name="snapshot">
        /// The entity store snapshot that contains the entity data.
        /// </param>
        /// <returns>
        /// Returns a new instance of <see cref="global::Ixdalor.GraphQL.IDeleteUserInviteResult"/>.
        /// </returns>
        public global::Ixdalor.GraphQL.State.DeleteUserInviteResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            var typedDataInfo = dataInfo as global::Ixdalor.GraphQL.State.DeleteUserInviteResultInfo;
            if (typedDataInfo is not null)
            {
                return new global::Ixdalor.GraphQL.State.DeleteUserInviteResult(MapNonNullableIDeleteUserInvite_UserInvites(typedDataInfo.UserInvites)!);
            }
            throw new global::System.ArgumentException("DeleteUserInviteResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IDeleteUserInvite_UserInvites? MapNonNullableIDeleteUserInvite_UserInvites(
            global::Ixdalor.GraphQL.State.UserInviteMutationsData data)
        {
            global::Ixdalor.GraphQL.IDeleteUserInvite_UserInvites? result = null;
        			if (data.__typename.Equals("UserInviteMutations", global::System.StringComparison.Ordinal))
        			{
        				result = new global::Ixdalor.GraphQL.State.DeleteUserInvite_UserInvites_UserInviteMutations(MapNonNullableIDeleteUserInvite_UserInvites_DeleteUserInvite(data.DeleteUserInvite ?? throw new global::System.ArgumentNullException())!);
        			}
        			else
        			{
        				throw new global::System.NotSupportedException();
        			}
            return result;
        }

        private global::Ixdalor.GraphQL.IDeleteUserInvite_UserInvites_DeleteUserInvite? MapNonNullableIDeleteUserInvite_UserInvites_DeleteUserInvite(
            global::Ixdalor.GraphQL.State.UserInviteData data)
        {
            global::Ixdalor.GraphQL.IDeleteUserInvite_UserInvites_DeleteUserInvite? result = null;
        			if (data.__typename.Equals("UserInvite", global::System.StringComparison.Ordinal))
        			{
        				#nullable disable warnings
        switch (data.Id ?? throw new global::System.ArgumentNullException())
        				#nullable enable
        				{
        					case global::System.Guid id:
        						 result = new global::Ixdalor.GraphQL.State.DeleteUserInvite_UserInvites_DeleteUserInvite_UserInvite(id);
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
