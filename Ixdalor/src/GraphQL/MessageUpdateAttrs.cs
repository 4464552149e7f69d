/*
 * Turns a MessageUpdateAttrs into the field list sent in a GraphQL request, and defines that input
 * type. The class tracks, per property, whether its setter ran. The formatter emits only those
 * fields, so an unset field is left out while one set to null is sent as null. Rich text blocks
 * and the annotation set are each handed to child formatters looked up in Initialize, which must
 * run before Format. Equality and hashing look at the values only, not at the set flags.
 */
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
    /// The <c>MessageUpdateAttrs</c> input value formatter.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class MessageUpdateAttrsInputValueFormatter
        : global::StrawberryShake.Serialization.IInputObjectFormatter
        , global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
    {
        /// <summary>
        /// Both child formatters stay null until Initialize assigns them, and each Format call
        /// reuses them.
        /// </summary>
        private global::StrawberryShake.Serialization.IInputValueFormatter _richTextInputBlockFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _annotationSetInputFormatter = default!;

        /// <summary>
        /// Gets the name of the runtime type that is formatted by this input value formatter.
        /// </summary>
        public string TypeName => "MessageUpdateAttrs";

        /// <summary>
        /// Initializes this serializer/input formatter with a resolver
        /// for other serializers/input value formatters that are needed by this
        /// serializer/input formatter.
        /// </summary>
        /// <param name="serializerResolver">The serializer resolver.</param>
        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // Resolved by GraphQL type name, so each nested value is written by the formatter
            // registered for that type.
            _richTextInputBlockFormatter = serializerResolver.GetInputValueFormatter("RichTextInputBlock");
            _annotationSetInputFormatter = serializerResolver.GetInputValueFormatter("AnnotationSetInput");
        }

        /// <summary>
        /// Formats a <see cref="global::Ixdalor.GraphQL.MessageUpdateAttrs"/> compatible value to a literal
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

            // The value must be a MessageUpdateAttrs; the second pattern only recovers the
            // explicitly implemented set flags, and any other type throws ArgumentException.
            if (runtimeValue is not global::Ixdalor.GraphQL.MessageUpdateAttrs input1
                || runtimeValue is not global::Ixdalor.GraphQL.State.IMessageUpdateAttrsInfo input2)
            {
                throw new ArgumentException("runtimeValue");
            }

            var fieldValues = new global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, object?>>();

            // Tests the flag, not the value: RichText set to null still produces a ("richText",
            // null) pair, while never setting it leaves the key out.
            if (input2.IsRichTextSet)
            {
                fieldValues.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("richText", FormatRichText(input1.RichText)));
            }

            if (input2.IsAnnotationsSet)
            {
                fieldValues.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("annotations", FormatAnnotations(input1.Annotations)));
            }

            return fieldValues;
        }

        /// <summary>
        /// A null list passes through as null, but a null block inside the list is rejected; blocks
        /// are formatted in order, so three blocks give a three-item list.
        /// </summary>
        private object? FormatRichText(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.RichTextInputBlock> input)
        {
            if (input is null)
            {
                return input;
            }

            var valueList = new global::System.Collections.Generic.List<object?>();
            foreach (global::Ixdalor.GraphQL.RichTextInputBlock input_elm in input)
            {
                if (input_elm is null)
                {
                    throw new global::System.ArgumentNullException(nameof(input_elm));
                }

                valueList.Add(_richTextInputBlockFormatter.Format(input_elm));
            }

            return valueList;
        }

        /// <summary>
        /// Null passes through as null; otherwise the whole annotation set is handed to the
        /// AnnotationSetInput formatter.
        /// </summary>
        private object? FormatAnnotations(global::Ixdalor.GraphQL.AnnotationSetInput input)
        {
            if (input is null)
            {
                return input;
            }

            return _annotationSetInputFormatter.Format(input);
        }
    }

    /// <summary>
    /// The <c>MessageUpdateAttrs</c> input.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class MessageUpdateAttrs
        : global::Ixdalor.GraphQL.State.IMessageUpdateAttrsInfo
        , global::System.IEquatable<global::Ixdalor.GraphQL.MessageUpdateAttrs>
    {
        /// <summary>
        /// The _value_ fields start as null and carry meaning only when the matching _set_ flag is
        /// true.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.RichTextInputBlock> _value_richText = default!;
        private bool _set_richText;
        private global::Ixdalor.GraphQL.AnnotationSetInput _value_annotations = default!;
        private bool _set_annotations;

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

            return Equals((global::Ixdalor.GraphQL.MessageUpdateAttrs)obj);
        }

        /// <inheritdoc cref="System.IEquatable{T}.Equals(T)"/>
        public virtual bool Equals(global::Ixdalor.GraphQL.MessageUpdateAttrs? other)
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

            // RichText is compared element by element through ComparisonHelper.SequenceEqual.
            // Annotations counts as equal when both sides are null, or when this side is non-null
            // and its Equals accepts the other; null here against a non-null other is unequal.
            return global::StrawberryShake.Internal.ComparisonHelper
                .SequenceEqual(RichText, other.RichText)
                && ((Annotations is null && other.Annotations is null) || ((Annotations is not null) && Annotations.Equals(other.Annotations)));
        }

        /// <inheritdoc cref="System.Object.GetHashCode()"/>
        public override int GetHashCode()
        {
            // Starts at 5 and XORs in 397 times each element's hash, skipping null properties.
            // Because XOR cancels pairs, a list holding two blocks with the same hash hashes like
            // an empty list, giving 5 when Annotations is also null.
            int hash = 5;
            if(RichText is not null)
            {
                foreach (var item in RichText)
                {
                    hash ^= 397 * item.GetHashCode();
                }
            }
            if(Annotations is not null)
            {
                hash ^= 397 * Annotations.GetHashCode();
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
                // Any assignment, including null or an empty list, marks the field for sending;
                // nothing resets the flag afterwards.
                _set_richText = true;
                _value_richText = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IMessageUpdateAttrsInfo.IsRichTextSet
        {
            get { return _set_richText; }
        }
        public global::Ixdalor.GraphQL.AnnotationSetInput Annotations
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

        /// <summary>
        /// Visible only through IMessageUpdateAttrsInfo, which is how Format reads it.
        /// </summary>
        bool global::Ixdalor.GraphQL.State.IMessageUpdateAttrsInfo.IsAnnotationsSet
        {
            get { return _set_annotations; }
        }
    }
}
#nullable restore
