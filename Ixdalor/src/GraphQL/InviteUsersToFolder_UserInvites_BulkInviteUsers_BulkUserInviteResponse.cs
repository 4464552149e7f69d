/*
 * Wraps the response to a bulk user-invite mutation as two read-only lists: invites for existing
 * users and pending invites. Equality compares each pair of lists with
 * ComparisonHelper.SequenceEqual, and the hash is built from every element of both lists. Two
 * responses holding equal items in the same order are therefore equal.
 */
using System;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class InviteUsersToFolder_UserInvites_BulkInviteUsers_BulkUserInviteResponse
        : global::System.IEquatable<InviteUsersToFolder_UserInvites_BulkInviteUsers_BulkUserInviteResponse>
        , IInviteUsersToFolder_UserInvites_BulkInviteUsers_BulkUserInviteResponse
        , IInviteUsersToFolder_UserInvites_BulkInviteUsers
    {
        /// <summary>
        /// Both lists are kept as the references passed in. GetHashCode enumerates them, so neither
        /// may be null.
        /// </summary>
        public InviteUsersToFolder_UserInvites_BulkInviteUsers_BulkUserInviteResponse(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites> invites,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IInviteUsersToFolder_UserInvites_BulkInviteUsers_PendingUserInvites> pendingUserInvites)
        {
            Invites = invites;
            PendingUserInvites = pendingUserInvites;
        }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites> Invites { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IInviteUsersToFolder_UserInvites_BulkInviteUsers_PendingUserInvites> PendingUserInvites { get; }

        /// <summary>
        /// Uses the same null, same-reference and exact-type guards as the other result types
        /// before comparing the lists.
        /// </summary>
        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.InviteUsersToFolder_UserInvites_BulkInviteUsers_BulkUserInviteResponse? other)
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

            return global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Invites, other.Invites) &&
                global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(PendingUserInvites, other.PendingUserInvites);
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

            return Equals((global::Ixdalor.GraphQL.InviteUsersToFolder_UserInvites_BulkInviteUsers_BulkUserInviteResponse)obj);
        }

        /// <summary>
        /// Every element is folded in with XOR, so the hash does not depend on element order, while
        /// Equals still compares in order. Both lists are walked on each call, so the cost grows
        /// with their length. Example: two empty lists leave the seed 5.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                foreach (var item in Invites)
                {
                    hashCode ^= 397 * item.GetHashCode();
                }

                foreach (var item in PendingUserInvites)
                {
                    hashCode ^= 397 * item.GetHashCode();
                }

                return hashCode;
            }
        }
    }
}
