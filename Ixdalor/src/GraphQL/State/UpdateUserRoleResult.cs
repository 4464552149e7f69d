/*
 * Maps the data of the user-role update into its typed result, first through
 * UserInviteMutationsData and then through the updated UserInviteData. Create accepts only
 * UpdateUserRoleResultInfo. The outer mapper requires the type name "UserInviteMutations" and a
 * non-null Update. The inner mapper requires "UserInvite" with Id and UserRole present. The result
 * carries just the invite's id and its role, and any mismatch or missing value throws an exception
 * instead of returning a partial result.
 */
#pragma warning disable CS1591

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class UpdateUserRoleResultFactory : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.UpdateUserRoleResult>
    {
        public UpdateUserRoleResultFactory()
        {
        }
    
        /// <summary>
        /// Reports the interface IUpdateUserRoleResult rather than the concrete class as the
        /// produced type.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
            => typeof(global::Ixdalor.GraphQL.IUpdateUserRoleResult);
    
        public global::Ixdalor.GraphQL.State.UpdateUserRoleResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Only an UpdateUserRoleResultInfo is mapped. Any other info class throws
            // ArgumentException below.
            if (dataInfo is global::Ixdalor.GraphQL.State.UpdateUserRoleResultInfo resultInfo)
            {
                return new global::Ixdalor.GraphQL.State.UpdateUserRoleResult(
                    MapNonNullableIUpdateUserRole_UserInvites(resultInfo.UserInvites));
            }
    
            throw new global::System.ArgumentException("UpdateUserRoleResultInfo expected.");
        }
    
        private global::Ixdalor.GraphQL.IUpdateUserRole_UserInvites MapNonNullableIUpdateUserRole_UserInvites(global::Ixdalor.GraphQL.State.UserInviteMutationsData data)
        {
            global::Ixdalor.GraphQL.IUpdateUserRole_UserInvites result;
            // Ordinal, case-sensitive match on "UserInviteMutations". Another type name throws
            // NotSupportedException.
            if (data.__typename.Equals("UserInviteMutations", global::System.StringComparison.Ordinal))
            {
                // Update is required so that the inner mapper always receives a UserInviteData.
                if (data.Update is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                result = new global::Ixdalor.GraphQL.State.UpdateUserRole_UserInvites_UserInviteMutations(
                    MapNonNullableIUpdateUserRole_UserInvites_Update(data.Update));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
    
            return result;
        }
    
        private global::Ixdalor.GraphQL.IUpdateUserRole_UserInvites_Update MapNonNullableIUpdateUserRole_UserInvites_Update(global::Ixdalor.GraphQL.State.UserInviteData data)
        {
            global::Ixdalor.GraphQL.IUpdateUserRole_UserInvites_Update result;
            // The type name must be exactly "UserInvite". Otherwise the else branch throws
            // NotSupportedException.
            if (data.__typename.Equals("UserInvite", global::System.StringComparison.Ordinal))
            {
                // Id must be present because it is unwrapped to Guid. A null cast would otherwise
                // throw InvalidOperationException.
                if (data.Id is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                // UserRole must be present before it is unwrapped from its nullable form into the
                // UserRole enum.
                if (data.UserRole is null)
                {
                    throw new global::System.ArgumentNullException();
                }
    
                result = new global::Ixdalor.GraphQL.State.UpdateUserRole_UserInvites_Update_UserInvite(
                    (global::System.Guid)data.Id,
                    (global::Ixdalor.GraphQL.UserRole)data.UserRole);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
    
            return result;
        }
    
        /// <summary>
        /// Untyped interface entry that forwards to the typed Create, so both paths share the same
        /// checks.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
            => Create(dataInfo, snapshot);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class UpdateUserRoleResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public UpdateUserRoleResultInfo(global::Ixdalor.GraphQL.State.UserInviteMutationsData userInvites)
        {
            UserInvites = userInvites;
        }

        public global::Ixdalor.GraphQL.State.UserInviteMutationsData UserInvites { get; }

        /// <summary>
        /// Always an empty array, so this result reports no entity ids.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId>
            EntityIds { get; } = global::System.Array.Empty<global::StrawberryShake.EntityId>();
    
        public ulong Version { get; }
    
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new UpdateUserRoleResultInfo(UserInvites);
    }
}
#pragma warning restore CS1591
