/*
 * Holds two immutable result objects for a job-entries GraphQL response. The first is a job entry
 * with an id, the SourceSri and DestinationSri strings, a status, a hash and a nested folder
 * entry; the second is the folder entry, with a display name and an optional inner entry. Both are
 * filled once through their constructors and expose only read-only properties, so equality and
 * hashing rest on values that do not change after construction. The job entry's comparison calls
 * the folder entry's Equals, so two job entries match only when their nested folder entries match
 * too.
 */
using System;
using System.Runtime.CompilerServices;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// A value-like type with no setters, so an instance keeps the same hash for its whole lifetime
    /// and can be compared against a fresh copy of the same response data.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class JobEntries_Job_Entries_JobEntry
        : global::System.IEquatable<JobEntries_Job_Entries_JobEntry>
        , IJobEntries_Job_Entries_JobEntry
        , IJobEntries_Job_Entries
    {
        /// <summary>
        /// Stores the arguments without validation; folderEntry is declared non-nullable, and
        /// Equals and GetHashCode call into it without a null check, so it must not be null.
        /// </summary>
        public JobEntries_Job_Entries_JobEntry(
            global::System.Guid id,
            global::System.String? sourceSri,
            global::System.String? destinationSri,
            global::Ixdalor.GraphQL.JobStatus status,
            global::System.String? hash,
            global::Ixdalor.GraphQL.IJobEntries_Job_Entries_FolderEntry folderEntry)
        {
            Id = id;
            SourceSri = sourceSri;
            DestinationSri = destinationSri;
            Status = status;
            Hash = hash;
            FolderEntry = folderEntry;
        }

        public global::System.Guid Id { get; }

        public global::System.String? SourceSri { get; }

        public global::System.String? DestinationSri { get; }

        public global::Ixdalor.GraphQL.JobStatus Status { get; }

        public global::System.String? Hash { get; }

        public global::Ixdalor.GraphQL.IJobEntries_Job_Entries_FolderEntry FolderEntry { get; }

        /// <summary>
        /// Returns early on null and on the same reference, then requires the exact same runtime
        /// type so a derived instance never equals a base one. Only after these checks are the
        /// fields compared, and the comparison stops at the first mismatch.
        /// </summary>
        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.JobEntries_Job_Entries_JobEntry? other)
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

            // The nullable strings count as equal when both are null. Example: SourceSri null on
            // both sides makes that clause true; null here against "a" on the other side makes it
            // false, because the second branch needs this side to be non-null. String Equals is
            // ordinal and case-sensitive.
            return Id.Equals(other.Id) &&
                (SourceSri is null && other.SourceSri is null || SourceSri is not null && SourceSri.Equals(other.SourceSri)) &&
                (DestinationSri is null && other.DestinationSri is null || DestinationSri is not null && DestinationSri.Equals(other.DestinationSri)) &&
                Status.Equals(other.Status) &&
                (Hash is null && other.Hash is null || Hash is not null && Hash.Equals(other.Hash)) &&
                FolderEntry.Equals(other.FolderEntry);
        }

        /// <summary>
        /// Repeats the cheap checks for an arbitrary object and then casts; the cast cannot fail
        /// because the runtime types were just found to be identical.
        /// </summary>
        public override global::System.Boolean Equals(global::System.Object? obj)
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

            return Equals((global::Ixdalor.GraphQL.JobEntries_Job_Entries_JobEntry)obj);
        }

        /// <summary>
        /// Starts from 5 and XORs in 397 times each member's hash. unchecked lets the multiply wrap
        /// on overflow instead of throwing. Null strings are skipped, which fits Equals treating
        /// two nulls as equal. Example: an Id hash of 1 gives 5 ^ 397 = 392.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Id.GetHashCode();
                if (SourceSri is not null)
                {
                    hashCode ^= 397 * SourceSri.GetHashCode();
                }

                if (DestinationSri is not null)
                {
                    hashCode ^= 397 * DestinationSri.GetHashCode();
                }
                hashCode ^= 397 * Status.GetHashCode();
                if (Hash is not null)
                {
                    hashCode ^= 397 * Hash.GetHashCode();
                }
                hashCode ^= 397 * FolderEntry.GetHashCode();
                return hashCode;
            }
        }
    }

    /// <summary>
    /// Pairs a required display name with an optional nested entry; two instances are equal when
    /// their names are equal and their entries are either both null or equal.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class JobEntries_Job_Entries_FolderEntry_FolderEntryResult
        : global::System.IEquatable<JobEntries_Job_Entries_FolderEntry_FolderEntryResult>
        , IJobEntries_Job_Entries_FolderEntry_FolderEntryResult
        , IJobEntries_Job_Entries_FolderEntry
    {
        public JobEntries_Job_Entries_FolderEntry_FolderEntryResult(
            global::System.String displayName,
            global::Ixdalor.GraphQL.IJobEntries_Job_Entries_FolderEntry_Entry? entry)
        {
            DisplayName = displayName;
            Entry = entry;
        }

        public global::System.String DisplayName { get; }

        public global::Ixdalor.GraphQL.IJobEntries_Job_Entries_FolderEntry_Entry? Entry { get; }

        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.JobEntries_Job_Entries_FolderEntry_FolderEntryResult? other)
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

            return DisplayName.Equals(other.DisplayName) &&
                (Entry is null && other.Entry is null || Entry is not null && Entry.Equals(other.Entry));
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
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

            return Equals((global::Ixdalor.GraphQL.JobEntries_Job_Entries_FolderEntry_FolderEntryResult)obj);
        }

        /// <summary>
        /// Uses the same seed of 5 and the same 397 XOR step; a null Entry adds nothing, so two
        /// instances with equal names and null entries hash alike, as Equals requires.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * DisplayName.GetHashCode();
                if (Entry is not null)
                {
                    hashCode ^= 397 * Entry.GetHashCode();
                }
                return hashCode;
            }
        }
    }
}
