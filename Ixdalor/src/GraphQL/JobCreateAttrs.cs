/*
 * Holds the fields of a JobCreateAttrs GraphQL input and records, for each field, whether a value
 * was ever assigned. Each property setter stores the value and raises its _set_ flag. The flags
 * are exposed only through the explicit IJobCreateAttrsInfo members, which a formatter reads to
 * decide which fields to send. Equals and GetHashCode compare the values only and never the flags.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using global::System.Threading.Tasks;
using StrawberryShake;
using StrawberryShake.Internal;
using StrawberryShake.Serialization;
using Ixdalor.GraphQL.State;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class JobCreateAttrs
        : global::Ixdalor.GraphQL.State.IJobCreateAttrsInfo
        , global::System.IEquatable<JobCreateAttrs>
    {

        /// <summary>
        /// Each value field is paired with a flag that only its setter raises. Nothing in the class
        /// clears a flag, so assigning null or a default value still counts as set.
        /// </summary>
        private global::Ixdalor.GraphQL.JobTypeCreateAttrs _value_jobTypeCreateAttrs = default!;
        private bool _set_jobTypeCreateAttrs;
        private global::System.Collections.Generic.IReadOnlyList<global::System.String> _value_entrySourcePaths = default!;
        private bool _set_entrySourcePaths;
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.EntryPlacement>? _value_entryPlacements;
        private bool _set_entryPlacements;
        private global::Ixdalor.GraphQL.JobInitiator? _value_initiator;
        private bool _set_initiator;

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

            return Equals((global::Ixdalor.GraphQL.JobCreateAttrs)obj);
        }

        /// <summary>
        /// Compares field by field. JobTypeCreateAttrs.Equals is called on this instance's value,
        /// so a null JobTypeCreateAttrs throws NullReferenceException. The two lists are compared
        /// through ComparisonHelper.SequenceEqual. Initiator matches when both sides are empty or
        /// both hold equal values. Set flags are not compared, so an object whose Initiator was
        /// assigned null equals one whose Initiator was never assigned.
        /// </summary>
        public virtual bool Equals(global::Ixdalor.GraphQL.JobCreateAttrs? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Requires the exact same runtime type, so an instance of a derived class never equals
            // a base instance even when every field matches.
            if (other.GetType() != GetType())
            {
                return false;
            }

            return
                JobTypeCreateAttrs.Equals(other.JobTypeCreateAttrs) &&
                global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(EntrySourcePaths, other.EntrySourcePaths) &&
                global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(EntryPlacements, other.EntryPlacements) &&
                (!Initiator.HasValue && !other.Initiator.HasValue ||
                Initiator.HasValue && Initiator.Equals(other.Initiator));
        }
        /// <summary>
        /// Starts at 5 and XORs in 397 times each part's hash. EntrySourcePaths is enumerated
        /// without a null check, so both it and JobTypeCreateAttrs must be non-null. Because XOR
        /// ignores order, element order does not change the result, and a repeated element cancels
        /// itself: paths ["a", "a"] contribute 397*h ^ 397*h = 0, the same as an empty list. Equal
        /// objects still get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                var obj_hash = hash ^ (397 * JobTypeCreateAttrs.GetHashCode());

                foreach (string obj_EntrySourcePaths_elm in EntrySourcePaths)
                {
                    obj_hash ^= (397 * obj_EntrySourcePaths_elm.GetHashCode());
                }


                if (EntryPlacements != null)
                {
                    foreach (global::Ixdalor.GraphQL.EntryPlacement obj_EntryPlacements_elm in EntryPlacements)
                    {
                        obj_hash ^= (397 * obj_EntryPlacements_elm.GetHashCode());
                    }
                }

                if (Initiator.HasValue)
                {
                    obj_hash ^= (397 * Initiator.GetHashCode());
                }

                return obj_hash;
            }
        }
        /// <inheritdoc cref="global::Ixdalor.GraphQL.State.IJobCreateAttrsInfo"/>
        public global::Ixdalor.GraphQL.JobTypeCreateAttrs JobTypeCreateAttrs
        {
            get => _value_jobTypeCreateAttrs;
            set { _set_jobTypeCreateAttrs = true; _value_jobTypeCreateAttrs = value; }
        }

        bool global::Ixdalor.GraphQL.State.IJobCreateAttrsInfo.IsJobTypeCreateAttrsSet => _set_jobTypeCreateAttrs;

        /// <inheritdoc cref="global::Ixdalor.GraphQL.State.IJobCreateAttrsInfo"/>
        public global::System.Collections.Generic.IReadOnlyList<global::System.String> EntrySourcePaths
        {
            get => _value_entrySourcePaths;
            set { _set_entrySourcePaths = true; _value_entrySourcePaths = value; }
        }

        bool global::Ixdalor.GraphQL.State.IJobCreateAttrsInfo.IsEntrySourcePathsSet => _set_entrySourcePaths;

        /// <inheritdoc cref="global::Ixdalor.GraphQL.State.IJobCreateAttrsInfo"/>
        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.EntryPlacement>? EntryPlacements
        {
            get => _value_entryPlacements;
            set { _set_entryPlacements = true; _value_entryPlacements = value; }
        }

        bool global::Ixdalor.GraphQL.State.IJobCreateAttrsInfo.IsEntryPlacementsSet => _set_entryPlacements;

        /// <inheritdoc cref="global::Ixdalor.GraphQL.State.IJobCreateAttrsInfo"/>
        public global::Ixdalor.GraphQL.JobInitiator? Initiator
        {
            get => _value_initiator;
            set { _set_initiator = true; _value_initiator = value; }
        }

        bool global::Ixdalor.GraphQL.State.IJobCreateAttrsInfo.IsInitiatorSet => _set_initiator;

    }
}
