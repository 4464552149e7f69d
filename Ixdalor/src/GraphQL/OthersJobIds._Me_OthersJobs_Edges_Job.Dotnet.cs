/*
 * Holds one job record from the list of other users' jobs as an immutable value, with id, status
 * and insertion time set once by the constructor. The class implements both the job interface and
 * the edge interface, so it can be used as either shape. Its equality and hash rules have the same
 * form as the own-job record. Equality requires the same runtime type and matching values in all
 * three fields, and the hash combines the same fields, so equal instances always hash alike.
 */
using System;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using StrawberryShake;
using StrawberryShake.Transport.Http;


namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class OthersJobIds_Me_OthersJobs_Edges_Job : global::System.IEquatable<OthersJobIds_Me_OthersJobs_Edges_Job>, global::Ixdalor.GraphQL.IOthersJobIds_Me_OthersJobs_Edges_Job, global::Ixdalor.GraphQL.IOthersJobIds_Me_OthersJobs_Edges
    {
        public OthersJobIds_Me_OthersJobs_Edges_Job(global::System.Guid id, global::Ixdalor.GraphQL.JobStatus status, string insertedAt)
        {
            Id = id;
            Status = status;
            InsertedAt = insertedAt;
        }

        public global::System.Guid Id { get; }

        public global::Ixdalor.GraphQL.JobStatus Status { get; }

        public string InsertedAt { get; }

        public virtual bool Equals(OthersJobIds_Me_OthersJobs_Edges_Job? other)
        {
            if (other is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Because the type check is exact, subclass instances compare unequal here, and
            // Equals(object) repeats the same check before it casts.
            if (other.GetType() != GetType())
            {
                return false;
            }

            if (Id.Equals(other.Id))
            {
                if (Status.Equals(other.Status))
                {
                    // This comparison is ordinal. It is reached only after Id and Status have
                    // matched, and it calls into InsertedAt, so a null InsertedAt is not
                    // supported.
                    return InsertedAt.Equals(other.InsertedAt);
                }
            }

            return false;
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

            return Equals((OthersJobIds_Me_OthersJobs_Edges_Job)obj);
        }

        public override int GetHashCode()
        {
            int hash = 5;
            // XOR is commutative, so the three terms can be combined in any order. Guid and enum
            // hashes are combined in the same way as the string's.
            hash ^= 397 * Id.GetHashCode();
            hash ^= 397 * Status.GetHashCode();
            hash ^= 397 * InsertedAt.GetHashCode();
            return hash;
        }
    }
}
