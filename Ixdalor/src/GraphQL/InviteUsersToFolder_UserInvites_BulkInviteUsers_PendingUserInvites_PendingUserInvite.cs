/*
 * Represents an invite addressed to an email: id, email, role and optional path. It implements
 * IPendingUserInviteFields and the State-namespace pending-invite interface, so the bulk invite
 * response can list it beside regular invites. Instances are immutable and compare by value across
 * all four members.
 */
using System;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class InviteUsersToFolder_UserInvites_BulkInviteUsers_PendingUserInvites_PendingUserInvite
        : global::System.IEquatable<InviteUsersToFolder_UserInvites_BulkInviteUsers_PendingUserInvites_PendingUserInvite>
        , IInviteUsersToFolder_UserInvites_BulkInviteUsers_PendingUserInvites_PendingUserInvite
        , global::Ixdalor.GraphQL.State.IInviteUsersToFolder_UserInvites_BulkInviteUsers_PendingUserInvites
        , IPendingUserInviteFields
    {
        /// <summary>
        /// Stores the arguments as given, with no checks on the email text or the path.
        /// </summary>
        public InviteUsersToFolder_UserInvites_BulkInviteUsers_PendingUserInvites_PendingUserInvite(
            global::System.Guid id,
            global::System.String email,
            global::Ixdalor.GraphQL.UserRole userRole,
            global::System.String? path)
        {
            Id = id;
            Email = email;
            UserRole = userRole;
            Path = path;
        }

        public global::System.Guid Id { get; }

        public global::System.String Email { get; }

        public global::Ixdalor.GraphQL.UserRole UserRole { get; }

        public global::System.String? Path { get; }

        /// <summary>
        /// Checks for null, the same reference and the exact runtime type first, so a derived
        /// instance never equals an instance of this type.
        /// </summary>
        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.InviteUsersToFolder_UserInvites_BulkInviteUsers_PendingUserInvites_PendingUserInvite? other)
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

            // Email uses string Equals, which is ordinal and case-sensitive, so two addresses that
            // differ only in letter case are unequal.
            return Id.Equals(other.Id) &&
                Email.Equals(other.Email) &&
                UserRole.Equals(other. UserRole) &&
                Path.Equals(other.Path);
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

            return Equals((global::Ixdalor.GraphQL.InviteUsersToFolder_UserInvites_BulkInviteUsers_PendingUserInvites_PendingUserInvite)obj);
        }

        /// <summary>
        /// Seeds with 5 and XORs in 397 times each member's hash under unchecked, so products that
        /// exceed the Int32 range wrap instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Id.GetHashCode();
                hashCode ^= 397 * Email.GetHashCode();
                hashCode ^= 397 * UserRole.GetHashCode();
                hashCode ^= 397 * Path.GetHashCode();
                return hashCode;
            }
        }
    }
}
