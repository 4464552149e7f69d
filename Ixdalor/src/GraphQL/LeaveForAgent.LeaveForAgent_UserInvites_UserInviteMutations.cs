using StrawberryShake.Internal;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System;
using RT=StrawberryShake;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class LeaveForAgent_UserInvites_UserInviteMutations : IEquatable<LeaveForAgent_UserInvites_UserInviteMutations>, ILeaveForAgent_UserInvites_UserInviteMutations, ILeaveForAgent_UserInvites
    {
        public LeaveForAgent_UserInvites_UserInviteMutations(IReadOnlyList<ILeaveForAgent_UserInvites_LeaveForAgent> leaveForAgent)
        {
            LeaveForAgent = leaveForAgent;
        }

        public IReadOnlyList<ILeaveForAgent_UserInvites_LeaveForAgent> LeaveForAgent { get; }

        public virtual bool Equals(LeaveForAgent_UserInvites_UserInviteMutations? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            return RT.Internal.ComparisonHelper.SequenceEqual(LeaveForAgent, other.LeaveForAgent);
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((LeaveForAgent_UserInvites_UserInviteMutations)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                foreach(ILeaveForAgent_UserInvites_LeaveForAgent item_0 in LeaveForAgent)
                {
                    hashCode ^= (397 * item_0.GetHashCode());
                }
                return hashCode;
            }
        }
    }
}
