using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Ixdalor.GraphQL.State;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Json;

#nullable enable

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// The <c>MessageCreateAttrs</c> input value formatter.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class MessageCreateAttrsInputValueFormatter
        : global::StrawberryShake.Serialization.IInputObjectFormatter
        , global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
    {
        /// <summary>
        /// Rich text blocks are formatted by the "RichTextInputBlock" formatter resolved in
        /// Initialize.
        /// </summary>
        private global::StrawberryShake.Serialization.IInputValueFormatter _richTextInputBlockFormatter = default!;

        /// <summary>
        /// Gets the name of the runtime type that is formatted by this input value formatter.
        /// </summary>
        public string TypeName => "MessageCreateAttrs";

        /// <summary>
        /// Initializes this serializer/input formatter with a resolver
        /// for other serializers/input value formatters that are needed by this
        /// serializer/input formatter.
        /// </summary>
        /// <param name="serializerResolver">The serializer resolver.</param>
        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _richTextInputBlockFormatter = serializerResolver.GetInputValueFormatter("RichTextInputBlock");
        }

        /// <summary>
        /// Formats a <see cref="global::Ixdalor.GraphQL.MessageCreateAttrs"/> compatible value to a literal
        /// that is used in a GraphQL query.
        /// </summary>
        /// <param name="runtimeValue">
        /// An instance of a runtime type that can be formatted by this
        /// input object formatter.
        /// </param>
        /// <returns>
        /// Returns a value that can be inserted into a GraphQL query or will be serialized to JSON.
        /// </returns>
        public object? Format(object? runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null;
            }

            // Requires both the concrete attrs type and its Info interface; any other object
            // throws.
            if (runtimeValue is not global::Ixdalor.GraphQL.MessageCreateAttrs input1
                || runtimeValue is not global::Ixdalor.GraphQL.State.IMessageCreateAttrsInfo input2)
            {
                throw new ArgumentException("runtimeValue");
            }

            var fieldValues = new global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, object?>>();

            // RichText is sent only when assigned; an untouched instance formats to an empty field
            // list.
            if (input2.IsRichTextSet)
            {
                fieldValues.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("richText", FormatRichText(input1.RichText)));
            }

            return fieldValues;
        }

        private object? FormatRichText(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.RichTextInputBlock> input)
        {
            // When creating, an assigned RichText must be a list: null throws here, whereas
            // MessageUpdateAttrs passes null through.
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }

            // An empty list is sent as an empty array, not omitted, since the set flag already
            // decided inclusion.
            var valueList = new global::System.Collections.Generic.List<object?>();
            foreach (global::Ixdalor.GraphQL.RichTextInputBlock input_elm in input)
            {
                // One null block fails the whole message instead of being dropped, keeping block
                // order and count intact.
                if (input_elm is null)
                {
                    throw new global::System.ArgumentNullException(nameof(input_elm));
                }

                valueList.Add(_richTextInputBlockFormatter.Format(input_elm));
            }

            return valueList;
        }
    }

    /// <summary>
    /// The <c>MessageCreateAttrs</c> input.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class MessageCreateAttrs
        : global::Ixdalor.GraphQL.State.IMessageCreateAttrsInfo
        , global::System.IEquatable<global::Ixdalor.GraphQL.MessageCreateAttrs>
    {
        /// <summary>
        /// Stays null until assigned; Equals and GetHashCode iterate it, so both need RichText set
        /// first.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.RichTextInputBlock> _value_richText = default!;
        private bool _set_richText;

        /// <inheritdoc cref="System.Object.Equals(Object)"/>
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

            return Equals((global::Ixdalor.GraphQL.MessageCreateAttrs)obj);
        }

        /// <inheritdoc cref="System.IEquatable{T}.Equals(T)"/>
        public virtual bool Equals(global::Ixdalor.GraphQL.MessageCreateAttrs? other)
        {
            if (other is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            if(other.GetType() != GetType())
            {
                return false;
            }

            // Block order matters for equality, matching the order blocks are sent in.
            return global::StrawberryShake.Internal.ComparisonHelper
                .SequenceEqual(RichText, other.RichText);
        }

        /// <inheritdoc cref="System.Object.GetHashCode()"/>
        public override int GetHashCode()
        {
            // XOR over blocks ignores order, so reordered rich text hashes the same while
            // comparing unequal.
            int hash = 5;
            foreach (var item in RichText)
            {
                hash ^= 397 * item.GetHashCode();
            }
            return hash;
        }
        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.RichTextInputBlock> RichText
        {
            get
            {
                return _value_richText;
            }

            set
            {
                // Assigning marks RichText for sending even when the list is empty.
                _set_richText = true;
                _value_richText = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IMessageCreateAttrsInfo.IsRichTextSet
        {
            get { return _set_richText; }
        }
    }
}
#nullable restore
