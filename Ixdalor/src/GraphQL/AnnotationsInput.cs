/*
 * Holds five text-style flags (bold, italic, strikethrough, underline, code) that a caller fills
 * in before the object is sent as GraphQL input. Each property pairs a value field with a set
 * flag. The setter raises the flag, and the explicit IAnnotationsInputInfo members expose those
 * flags so AnnotationsInputInputValueFormatter sends only the properties that were assigned.
 * Equality and hashing look only at the values, never at the set flags.
 */
using StrawberryShake;
using System;
using Ixdalor.GraphQL.State;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public  class AnnotationsInput
        : IEquatable<AnnotationsInput>
        , IAnnotationsInputInfo
    {
        /// <summary>
        /// Paired with _set_bold. Every property below follows this value/set-flag pattern. Once a
        /// set flag is true it stays true, because nothing in the class resets it.
        /// </summary>
        private bool _value_bold;
        private bool _set_bold;
        private bool _value_italic;
        private bool _set_italic;
        private bool _value_strikethrough;
        private bool _set_strikethrough;
        private bool _value_underline;
        private bool _set_underline;
        private bool _value_code;
        private bool _set_code;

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

            // The runtime types must match exactly, so an instance of a derived type never equals
            // a plain AnnotationsInput, even with the same flags.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((AnnotationsInput)obj);
        }

        /// <inheritdoc />
        public virtual bool Equals(AnnotationsInput? other)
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

            // Set flags are ignored here. An object where Bold was never assigned equals one where
            // Bold was assigned false, yet the formatter sends bold for the second and omits it
            // for the first.
            return Equals(Bold, other.Bold) && Equals(Italic, other.Italic) && Equals(Strikethrough, other.Strikethrough) && Equals(Underline, other.Underline) && Equals(Code, other.Code);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                var hash = 5;
                // A bool hashes to 1 for true and 0 for false, so each true flag XORs in 397. No
                // flags true gives 5, only Bold true gives 392, and Bold plus Italic true gives 5
                // again.
                hash ^= 397 *
                    Bold.GetHashCode();
                hash ^= 397 *
                    Italic.GetHashCode();
                hash ^= 397 *
                    Strikethrough.GetHashCode();
                hash ^= 397 *
                    Underline.GetHashCode();
                hash ^= 397 *
                    Code.GetHashCode();
                return hash;
            }
        }

        public bool Bold
        {
            get
            {
                return _value_bold;
            }
            set
            {
                // Assigning false still marks the field set, so the formatter sends an explicit
                // false rather than leaving the field out.
                _set_bold = true;
                _value_bold = value;
            }
        }

        /// <summary>
        /// This explicit interface member is reachable only through an IAnnotationsInputInfo
        /// reference, which is how the formatter reads it.
        /// </summary>
        bool IAnnotationsInputInfo.IsBoldSet
            => _set_bold;

        public bool Italic
        {
            get
            {
                return _value_italic;
            }
            set
            {
                _set_italic = true;
                _value_italic = value;
            }
        }

        bool IAnnotationsInputInfo.IsItalicSet
            => _set_italic;

        public bool Strikethrough
        {
            get
            {
                return _value_strikethrough;
            }
            set
            {
                _set_strikethrough = true;
                _value_strikethrough = value;
            }
        }

        bool IAnnotationsInputInfo.IsStrikethroughSet
            => _set_strikethrough;

        public bool Underline
        {
            get
            {
                return _value_underline;
            }
            set
            {
                _set_underline = true;
                _value_underline = value;
            }
        }

        bool IAnnotationsInputInfo.IsUnderlineSet
            => _set_underline;

        public bool Code
        {
            get
            {
                return _value_code;
            }
            set
            {
                _set_code = true;
                _value_code = value;
            }
        }

        bool IAnnotationsInputInfo.IsCodeSet
            => _set_code;
    }
}
