/*
 * Describes the user an invite points to: id, optional email, display name and optional profile
 * picture URL. Instances are immutable and are compared and hashed member by member, so the invite
 * that holds one compares users by value.
 */
using System;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class InviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_User_PublicUser
        : global::System.IEquatable<InviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_User_PublicUser>
        , IInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_User_PublicUser
        , IInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_User
    {
        /// <summary>
        /// Stores the arguments without validation; displayName is non-nullable, and Equals and
        /// GetHashCode read it without a null test.
        /// </summary>
        public InviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_User_PublicUser(
            global::System.Guid id,
            global::System.String? primaryEmail,
            global::System.String displayName,
            global::System.String? profilePictureUrl)
        {
            Id = id;
            PrimaryEmail = primaryEmail;
            DisplayName = displayName;
            ProfilePictureUrl = profilePictureUrl;
        }

        public global::System.Guid Id { get; }

        public global::System.String? PrimaryEmail { get; }

        public global::System.String DisplayName { get; }

        public global::System.String? ProfilePictureUrl { get; }

        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.InviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_User_PublicUser? other)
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

            // ProfilePictureUrl matches when both are null, or when this side is set and equals
            // the other side; a set value against null gives false. String comparisons here are
            // ordinal and case-sensitive.
            return Id.Equals(other.Id) &&
                PrimaryEmail.Equals(other.PrimaryEmail) &&
                DisplayName.Equals(other.DisplayName) &&
                ((ProfilePictureUrl is null && other.ProfilePictureUrl is null) || (ProfilePictureUrl is not null && ProfilePictureUrl.Equals(other.ProfilePictureUrl)));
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

            return Equals((global::Ixdalor.GraphQL.InviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_User_PublicUser)obj);
        }

        /// <summary>
        /// Seeds with 5 and XORs in 397 times each member's hash; a null ProfilePictureUrl adds
        /// nothing, which fits Equals treating two null URLs as equal.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Id.GetHashCode();
                hashCode ^= 397 * PrimaryEmail.GetHashCode();
                hashCode ^= 397 * DisplayName.GetHashCode();
                if (ProfilePictureUrl is not null)
                {
                    hashCode ^= 397 * ProfilePictureUrl.GetHashCode();
                }

                return hashCode;
            }
        }
    }
}
