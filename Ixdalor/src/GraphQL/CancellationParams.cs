/*
 * Carries the cancellation feedback and an optional comment for a GraphQL input, and records for
 * each property whether it was assigned. ICancellationParamsInfo exposes those flags to
 * CancellationParamsInputValueFormatter, which omits unassigned fields. Equality and hashing use
 * only the two values, not the flags.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using StrawberryShake;
using Ixdalor.GraphQL;
using Ixdalor.GraphQL.State;

#nullable enable
#pragma warning disable CS8618
#pragma warning disable CS8602
#pragma warning disable CS8604
#pragma warning disable CS8625


namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class CancellationParams : global::Ixdalor.GraphQL.State.ICancellationParamsInfo
        , global::System.IEquatable<global::Ixdalor.GraphQL.CancellationParams>
    {
        
        /// <summary>
        /// Each value has a flag beside it. The flag becomes true on assignment and is never
        /// cleared.
        /// </summary>
        private global::Ixdalor.GraphQL.CancellationFeedback _value_feedback;
        private bool _set_feedback;
        private string _value_comment;
        private bool _set_comment;

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // The exact runtime type must match, so subclass instances never compare equal.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((CancellationParams)obj);
        }

        public virtual bool Equals(global::Ixdalor.GraphQL.CancellationParams other)
        {
            if (other is null)
            {
                return false;
            }

            if (Object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
               return false;
            }

            // Feedback is compared with its own Equals, with no null branch. Comment treats two
            // nulls as equal and otherwise uses ordinal, case-sensitive string equality.
            if (Feedback.Equals(other.Feedback) 
                && ((Comment is null && other.Comment is null) || (Comment is not null && Comment.Equals(other.Comment))))
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Feedback always contributes to the hash, while Comment contributes only when it is
            // non-null. For example, a null Comment gives 5 XOR (397 times the Feedback hash).
            int hashCode = 5;
            unchecked
            {
                hashCode ^= (397 * Feedback.GetHashCode());
                if (Comment is not null)
                {
                    hashCode ^= (397 * Comment.GetHashCode());
                }
            }

            return hashCode;            
        }

        public global::Ixdalor.GraphQL.CancellationFeedback Feedback 
        { 
            get
            {
                return _value_feedback;
            }
            set
            {
                // Assigning any value, including the type's default, marks Feedback as set, so the
                // formatter will send it.
                _set_feedback = true;
                _value_feedback = value;
            }
        }

        /// <summary>
        /// Read by the formatter through the interface to decide whether the "feedback" key
        /// appears.
        /// </summary>
        bool global::Ixdalor.GraphQL.State.ICancellationParamsInfo.IsFeedbackSet => _set_feedback;

        public string? Comment 
        { 
            get
            {
                return _value_comment;
            }
            set
            {
                // Setting Comment to null still sets the flag, so the formatter emits an explicit
                // null.
                _set_comment = true;
                _value_comment = value;
            }
        }

        /// <summary>
        /// True once Comment has been assigned.
        /// </summary>
        bool global::Ixdalor.GraphQL.State.ICancellationParamsInfo.IsCommentSet => _set_comment;

    }
}
