using System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Internal;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class InFlightJobsBadge_Me_Jobs_JobConnection : global::System.IEquatable<InFlightJobsBadge_Me_Jobs_JobConnection>, IInFlightJobsBadge_Me_Jobs_JobConnection
    {
        public InFlightJobsBadge_Me_Jobs_JobConnection(
            global::System.Collections.Generic.IReadOnlyList<IInFlightJobsBadge_Me_Jobs_Edges> edges)
        {
            Edges = edges;
        }

        public global::System.Collections.Generic.IReadOnlyList<IInFlightJobsBadge_Me_Jobs_Edges> Edges { get; }

        public virtual bool Equals(InFlightJobsBadge_Me_Jobs_JobConnection other)
        {
            if (other == null)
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

            return ComparisonHelper.SequenceEqual(Edges, other.Edges);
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

            return Equals((InFlightJobsBadge_Me_Jobs_JobConnection)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                foreach (var item in Edges)
                {
                    hash ^= 397 * item.GetHashCode();
                }
                return hash;
            }
        }
    }
}
