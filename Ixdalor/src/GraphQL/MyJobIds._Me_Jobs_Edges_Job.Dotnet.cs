/*
 * Holds one job record from the user's own job list as an immutable value, with the id, status and
 * insertion time fixed by the constructor. The class implements both the job interface and the
 * edge interface, so a single instance can stand wherever either shape is expected. Two instances
 * are equal only when their runtime types match and all three fields match. GetHashCode mixes the
 * same three fields, which keeps it consistent with Equals for use in sets, dictionaries and list
 * comparisons.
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
    public class MyJobIds_Me_Jobs_Edges_Job : global::System.IEquatable<MyJobIds_Me_Jobs_Edges_Job>, global::Ixdalor.GraphQL.IMyJobIds_Me_Jobs_Edges_Job, global::Ixdalor.GraphQL.IMyJobIds_Me_Jobs_Edges
    {
        public MyJobIds_Me_Jobs_Edges_Job(global::System.Guid id, global::Ixdalor.GraphQL.JobStatus status, string insertedAt)
        {
            Id = id;
            Status = status;
            InsertedAt = insertedAt;
        }

        public global::System.Guid Id { get; }

        public global::Ixdalor.GraphQL.JobStatus Status { get; }

        public string InsertedAt { get; }

        public virtual bool Equals(MyJobIds_Me_Jobs_Edges_Job? other)
        {
            if (other is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            // The runtime types must match exactly, so an instance of a derived class never equals
            // an instance of this class, even when every field is the same.
            if (other.GetType() != GetType())
            {
                return false;
            }

            // Each field is checked only if the one before it matched, so the first mismatch falls
            // through to the false at the end.
            if (Id.Equals(other.Id))
            {
                if (Status.Equals(other.Status))
                {
                    // String.Equals(string) compares ordinally and is case-sensitive. Both this
                    // method and GetHashCode call into InsertedAt directly, so they expect it to
                    // be non-null.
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

            return Equals((MyJobIds_Me_Jobs_Edges_Job)obj);
        }

        public override int GetHashCode()
        {
            int hash = 5;
            // Every field is multiplied by the same 397 and XORed in, so the order of these lines
            // does not change the result. For example, field hashes 1, 2 and 3 give 5 ^ 397 ^ 794
            // ^ 1191.
            hash ^= 397 * Id.GetHashCode();
            hash ^= 397 * Status.GetHashCode();
            hash ^= 397 * InsertedAt.GetHashCode();
            return hash;
        }
    }
}
