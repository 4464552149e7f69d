/*
 * Carries the fields for creating a comment: a list of rich-text blocks, optional start and end
 * times in milliseconds, and an optional annotation set. Each property records in a set flag
 * whether it was assigned. CommentCreateAttrsInputValueFormatter reads those flags through
 * ICommentCreateAttrsInfo to decide which fields go out. Equality compares the block lists element
 * by element with ComparisonHelper.SequenceEqual and the other fields by value, ignoring the
 * flags.
 */
using StrawberryShake;
using System;
using System.Collections.Generic;
using Ixdalor.GraphQL.State;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public  class CommentCreateAttrs
        : IEquatable<CommentCreateAttrs>
        , ICommentCreateAttrsInfo
    {
        /// <summary>
        /// Declared non-nullable, but holds null until RichText is assigned.
        /// </summary>
        private IReadOnlyList<global::Ixdalor.GraphQL.RichTextInputBlock> _value_richText;
        private bool _set_richText;
        /// <summary>
        /// The time fields are nullable, so a caller can assign null explicitly. The formatter
        /// sends that as a null value, which is distinct from leaving the field unset.
        /// </summary>
        private int? _value_startTimeMs;
        private bool _set_startTimeMs;
        private int? _value_endTimeMs;
        private bool _set_endTimeMs;
        private global::Ixdalor.GraphQL.AnnotationSetInput? _value_annotations;
        private bool _set_annotations;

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

            // The runtime types must match exactly; a derived instance never equals a base one.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((CommentCreateAttrs)obj);
        }

        /// <inheritdoc />
        public virtual bool Equals(CommentCreateAttrs? other)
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

            // Times use static object.Equals on the boxed int? values, so two nulls are equal and
            // null never equals a number. Annotations match when both are null or when this one's
            // Equals accepts the other.
            return global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(RichText, other.RichText) && Equals(StartTimeMs, other.StartTimeMs) && Equals(EndTimeMs, other.EndTimeMs) && ((Annotations is null && other.Annotations is null) || (Annotations is not null && Annotations.Equals(other.Annotations)));
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                var hash = 5;

                // Each block XORs in 397 times its own hash (see RichTextInputBlock.GetHashCode),
                // so block order does not change the result.
                foreach(global::Ixdalor.GraphQL.RichTextInputBlock RichText_elm in RichText)
                {
                    hash ^= 397 * RichText_elm.GetHashCode();
                }

                // Null times and a null annotation set add nothing to the hash.
                if (StartTimeMs.HasValue)
                {
                    hash ^=
                        397 * StartTimeMs.GetHashCode();
                }

                if (EndTimeMs.HasValue)
                {
                    hash ^=
                        397 * EndTimeMs.GetHashCode();
                }

                if (Annotations is not null)
                {
                    hash ^=
                        397 * Annotations.GetHashCode();
                }
                return hash;
            }
        }

        public IReadOnlyList<global::Ixdalor.GraphQL.RichTextInputBlock> RichText
        {
            get
            {
                return _value_richText;
            }
            set
            {
                // Any assignment marks the field set, so the formatter sends it even when the list
                // is empty.
                _set_richText = true;
                _value_richText = value;
            }
        }

        bool ICommentCreateAttrsInfo.IsRichTextSet
            => _set_richText;

        public int? StartTimeMs
        {
            get
            {
                return _value_startTimeMs;
            }
            set
            {
                _set_startTimeMs = true;
                _value_startTimeMs = value;
            }
        }

        bool ICommentCreateAttrsInfo.IsStartTimeMsSet
            => _set_startTimeMs;

        public int? EndTimeMs
        {
            get
            {
                return _value_endTimeMs;
            }
            set
            {
                _set_endTimeMs = true;
                _value_endTimeMs = value;
            }
        }

        bool ICommentCreateAttrsInfo.IsEndTimeMsSet
            => _set_endTimeMs;

        public global::Ixdalor.GraphQL.AnnotationSetInput? Annotations
        {
            get
            {
                return _value_annotations;
            }
            set
            {
                _set_annotations = true;
                _value_annotations = value;
            }
        }

        bool ICommentCreateAttrsInfo.IsAnnotationsSet
            => _set_annotations;
    }
}
