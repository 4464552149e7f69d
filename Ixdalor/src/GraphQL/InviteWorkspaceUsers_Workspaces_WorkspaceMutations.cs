using System;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake;
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class InviteWorkspaceUsers_Workspaces_WorkspaceMutations : global::System.IEquatable<InviteWorkspaceUsers_Workspaces_WorkspaceMutations>, IInviteWorkspaceUsers_Workspaces_WorkspaceMutations, IInviteWorkspaceUsers_Workspaces
    {
        public InviteWorkspaceUsers_Workspaces_WorkspaceMutations(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IInviteWorkspaceUsers_Workspaces_InviteWorkspaceUsers> inviteWorkspaceUsers)
        {
            InviteWorkspaceUsers = inviteWorkspaceUsers;
        }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IInviteWorkspaceUsers_Workspaces_InviteWorkspaceUsers> InviteWorkspaceUsers { get; }

        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.InviteWorkspaceUsers_Workspaces_WorkspaceMutations? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            return GetType() == other.GetType() &&
                global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(InviteWorkspaceUsers, other.InviteWorkspaceUsers);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            return obj.GetType() == GetType() && Equals((global::Ixdalor.GraphQL.InviteWorkspaceUsers_Workspaces_WorkspaceMutations)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                foreach (var item in InviteWorkspaceUsers)
                {
                    hashCode ^= 397 * item.GetHashCode();
                }
                return hashCode;
            }
        }
    }
}
