using StrawberryShake.Internal;
using System.Collections.Generic;
using System;
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class LinkEntryKind_Link_Link : IEquatable<LinkEntryKind_Link_Link>, ILinkEntryKind_Link_Link, ILinkEntryKind_Link
    {
        public LinkEntryKind_Link_Link(System.Guid id, IReadOnlyList<ILinkEntryKind_Link_Entries> entries, ILinkEntryKind_Link_Destination destination)
        {
            Id = id;
            Entries = entries;
            Destination = destination;
        }

        public System.Guid Id { get; }

        public IReadOnlyList<ILinkEntryKind_Link_Entries> Entries { get; }

        public ILinkEntryKind_Link_Destination Destination { get; }

        public virtual bool Equals(LinkEntryKind_Link_Link? other)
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

            return Id.Equals(other.Id) && 
                global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Entries, other.Entries) && Destination.Equals(other.Destination);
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

            return Equals((LinkEntryKind_Link_Link)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= (397 * global::System.Collections.Generic.EqualityComparer<System.Guid>.Default.GetHashCode(Id));
                foreach(ILinkEntryKind_Link_Entries item_1 in Entries)
                {
                    hashCode ^= (397 * item_1.GetHashCode());
                }
                hashCode ^= (397 * global::System.Collections.Generic.EqualityComparer<ILinkEntryKind_Link_Destination>.Default.GetHashCode(Destination));
                return hashCode;
            }
        }
    }
}
