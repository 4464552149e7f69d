/*
 * Holds one run of text for a rich-text block: its content, optional style annotations and an
 * optional Href string. Every property records assignment in a set flag exposed through
 * ITextInputBlockInfo. TextInputBlockInputValueFormatter reads those flags to decide which fields
 * to send, while Equals and GetHashCode use only the values.
 */
using StrawberryShake;
using System;
using Ixdalor.GraphQL.State;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public  class TextInputBlock
        : IEquatable<TextInputBlock>
        , ITextInputBlockInfo
    {
        /// <summary>
        /// Declared non-nullable, but null until Content is assigned.
        /// </summary>
        private string _value_content;
        private bool _set_content;
        private global::Ixdalor.GraphQL.AnnotationsInput? _value_annotations;
        private bool _set_annotations;
        private string? _value_href;
        private bool _set_href;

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

            return Equals((TextInputBlock)obj);
        }

        /// <inheritdoc />
        public virtual bool Equals(TextInputBlock? other)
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

            // Content is compared with string.Equals, which is ordinal and case-sensitive, so "a"
            // and "A" differ. Annotations and Href match when both are null or when they are equal
            // by value.
            return Content.Equals(other.Content) && ((Annotations is null && other.Annotations is null) || (Annotations is not null && Annotations.Equals(other.Annotations))) && ((Href is null && other.Href is null) || (Href is not null && Href.Equals(other.Href)));
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                var hash = 5;
                    // Content always contributes to the hash; the two optional fields add to it
                    // only when non-null.
                    hash ^= 397 *
                        Content.GetHashCode();

                if (Annotations is not null)
                {
                    hash ^=
                        397 * Annotations.GetHashCode();
                }

                if (Href is not null)
                {
                    hash ^=
                        397 * Href.GetHashCode();
                }
                return hash;
            }
        }

        public string Content
        {
            get
            {
                return _value_content;
            }
            set
            {
                _set_content = true;
                _value_content = value;
            }
        }

        bool ITextInputBlockInfo.IsContentSet
            => _set_content;

        public global::Ixdalor.GraphQL.AnnotationsInput? Annotations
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

        bool ITextInputBlockInfo.IsAnnotationsSet
            => _set_annotations;

        public string? Href
        {
            get
            {
                return _value_href;
            }
            set
            {
                // Assigning null marks Href set, and the formatter then sends it as an explicit
                // null.
                _set_href = true;
                _value_href = value;
            }
        }

        bool ITextInputBlockInfo.IsHrefSet
            => _set_href;
    }
}
