/*
 * Wraps one page of other users' jobs: an immutable list of edges together with the page
 * information that describes the page. Equality is structural. The two edge lists are compared
 * through StrawberryShake's sequence helper, and then the page information objects are compared
 * with their own Equals. The hash walks the same edges and the page information, so equal
 * connections produce equal hashes, provided the edge and page types do the same.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using StrawberryShake;
using StrawberryShake.Transport.Http;


namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class OthersJobIds_Me_OthersJobs_JobConnection : global::System.IEquatable<OthersJobIds_Me_OthersJobs_JobConnection>, global::Ixdalor.GraphQL.IOthersJobIds_Me_OthersJobs_JobConnection, global::Ixdalor.GraphQL.IOthersJobIds_Me_OthersJobs
    {
        public OthersJobIds_Me_OthersJobs_JobConnection(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IOthersJobIds_Me_OthersJobs_Edges> edges, global::Ixdalor.GraphQL.IOthersJobIds_Me_OthersJobs_PageInfo pageInfo)
        {
            Edges = edges;
            PageInfo = pageInfo;
        }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IOthersJobIds_Me_OthersJobs_Edges> Edges { get; }

        public global::Ixdalor.GraphQL.IOthersJobIds_Me_OthersJobs_PageInfo PageInfo { get; }

        public virtual bool Equals(OthersJobIds_Me_OthersJobs_JobConnection? other)
        {
            if (other is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            // The runtime types must match exactly, so no derived type ever equals this one.
            if (other.GetType() != GetType())
            {
                return false;
            }

            // Edges are compared first, and the && operator skips PageInfo when the edges differ.
            // PageInfo is called into directly, so it must be non-null.
            return global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Edges, other.Edges) &&
                PageInfo.Equals(other.PageInfo);
        }

        public override bool Equals(object? obj)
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

            return Equals((OthersJobIds_Me_OthersJobs_JobConnection)obj);
        }

        public override int GetHashCode()
        {
            int hash = 5;

            // Every edge adds 397 times its hash through XOR, so the result ignores edge order,
            // and two identical edges cancel each other out (for example, 5 ^ 397h ^ 397h = 5).
            // Equals still tells such lists apart, so this affects only how values spread across
            // hash buckets. An empty list leaves the hash at 5 before PageInfo is mixed in.
            foreach (var item in Edges)
            {
                hash ^= 397 * item.GetHashCode();
            }

            hash ^= 397 * PageInfo.GetHashCode();

            return hash;
        }
    }
}
