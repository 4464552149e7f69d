/*
 * Represents one invite in the bulk invite result: id, role, optional path and the invited user.
 * It also implements IUserInviteFields and the State-namespace invite interface, which lets the
 * bulk response's Invites list hold it. Equality and hashing cover all four members, and the user
 * is compared through its own Equals.
 */
using System;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class InviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_UserInvite
        : global::System.IEquatable<InviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_UserInvite>
        , IInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_UserInvite
        , global::Ixdalor.GraphQL.State.IInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites
        , IUserInviteFields
    {
        /// <summary>
        /// Stores the values as given; user is declared non-nullable, and Equals and GetHashCode
        /// read it without a null test.
        /// </summary>
        public InviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_UserInvite(
            global::System.Guid id,
            global::Ixdalor.GraphQL.UserRole userRole,
            global::System.String? path,
            global::Ixdalor.GraphQL.IInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_User user)
        {
            Id = id;
            UserRole = userRole;
            Path = path;
            User = user;
        }

        public global::System.Guid Id { get; }

        public global::Ixdalor.GraphQL.UserRole UserRole { get; }

        public global::System.String? Path { get; }

        public global::Ixdalor.GraphQL.IInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_User User { get; }

        /// <summary>
        /// Checks for null, the same reference and the exact runtime type before comparing members,
        /// so a derived instance never equals this type's instance.
        /// </summary>
        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.InviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_UserInvite? other)
        {
            if (other is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            return Id.Equals(other.Id) &&
                UserRole.Equals(other. UserRole) &&
                Path.Equals(other.Path) &&
                User.Equals(other.User);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((global::Ixdalor.GraphQL.InviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_UserInvite)obj);
        }

        /// <summary>
        /// The hash starts at 5 and XORs in 397 times each of the Id, UserRole, Path and User
        /// hashes; unchecked lets the products wrap instead of throwing on overflow.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Id.GetHashCode();
                hashCode ^= 397 * UserRole.GetHashCode();
                hashCode ^= 397 * Path.GetHashCode();
                hashCode ^= 397 * User.GetHashCode();
                return hashCode;
            }
        }
    }
}
