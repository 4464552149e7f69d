/*
 * Holds the GraphQL input for a channel: a list of user ids and an optional channel id, each
 * paired with a flag that records whether the caller assigned it. The flags are exposed only
 * through IChannelInputInfo. Equals and GetHashCode compare and hash the values alone.
 */
using StrawberryShake;
using System;
using System.Collections.Generic;
using Ixdalor.GraphQL.State;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public  class ChannelInput
        : IEquatable<ChannelInput>
        , IChannelInputInfo
    {
        /// <summary>
        /// Null until UserIds is assigned. GetHashCode guards against that, while Equals hands the
        /// value straight to ComparisonHelper.SequenceEqual.
        /// </summary>
        private IReadOnlyList<global::System.Guid> _value_userIds;
        private bool _set_userIds;
        private global::System.Guid? _value_channelId;
        private bool _set_channelId;

        /// <inheritdoc />
        public override bool Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((ChannelInput)obj);
        }

        /// <inheritdoc />
        public virtual bool Equals(ChannelInput? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // The lists are compared first; only when they match does the channel id decide the
            // result.
            if(global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(UserIds, other.UserIds))
            {
                // Channel ids: both null means equal. If this has a value, the objects are equal
                // only when other has the same value. If this is null but other has a value, they
                // are not equal.
                if (ChannelId.HasValue || other.ChannelId.HasValue)
                {
                    if(ChannelId.HasValue)
                    {
                        return ChannelId.Equals(other.ChannelId);
                    }

                    return false;
                }
                return true;
            }

            return false;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                var hash = 5;
                    // Each id contributes 397 times its hash through XOR, so reordering ids leaves
                    // the hash unchanged. A repeated id cancels its own contribution, so [a, a]
                    // hashes like an empty list.
                    if(UserIds is not null)
                    {
                        foreach(global::System.Guid UserIds_elm in UserIds)
                        {
                            hash ^= 397 * UserIds_elm.GetHashCode();
                        }
                    }

                // A null channel id adds nothing, so it hashes the same as a channel id that was
                // never assigned.
                if (ChannelId.HasValue)
                {
                    hash ^=
                        397 * ChannelId.GetHashCode();
                }
                return hash;
            }
        }

        public IReadOnlyList<global::System.Guid> UserIds
        {
            get
            {
                return _value_userIds;
            }
            set
            {
                // Assigning null still marks UserIds as set.
                _set_userIds = true;
                _value_userIds = value;
            }
        }

        bool IChannelInputInfo.IsUserIdsSet
            => _set_userIds;

        public global::System.Guid? ChannelId
        {
            get
            {
                return _value_channelId;
            }
            set
            {
                _set_channelId = true;
                _value_channelId = value;
            }
        }

        bool IChannelInputInfo.IsChannelIdSet
            => _set_channelId;
    }
}
