using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixdalor.GraphQL.State;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Json;

#nullable enable

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// The <c>SegmentGeometryInput</c> input value formatter.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class SegmentGeometryInputInputValueFormatter
        : global::StrawberryShake.Serialization.IInputObjectFormatter
        , global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
    {
        /// <summary>
        /// Start and End share one point formatter, resolved by name in Initialize.
        /// </summary>
        private global::StrawberryShake.Serialization.IInputValueFormatter _annotationPointInputFormatter = default!;

        /// <summary>
        /// Gets the name of the runtime type that is formatted by this input value formatter.
        /// </summary>
        public string TypeName => "SegmentGeometryInput";

        /// <summary>
        /// Initializes this serializer/input formatter with a resolver
        /// for other serializers/input value formatters that are needed by this
        /// serializer/input formatter.
        /// </summary>
        /// <param name="serializerResolver">The serializer resolver.</param>
        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _annotationPointInputFormatter = serializerResolver.GetInputValueFormatter("AnnotationPointInput");
        }

        /// <summary>
        /// Formats a <see cref="global::Ixdalor.GraphQL.SegmentGeometryInput"/> compatible value to a literal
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

            // The object must be both the concrete input and its Info interface, or it is refused
            // with ArgumentException.
            if (runtimeValue is not global::Ixdalor.GraphQL.SegmentGeometryInput input1
                || runtimeValue is not global::Ixdalor.GraphQL.State.ISegmentGeometryInputInfo input2)
            {
                throw new ArgumentException("runtimeValue");
            }

            var fieldValues = new global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, object?>>();

            // Unset endpoints are omitted from the request; set ones must then be non-null or
            // formatting throws.
            if (input2.IsStartSet)
            {
                fieldValues.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("start", FormatStart(input1.Start)));
            }

            if (input2.IsEndSet)
            {
                // Formatting End is independent of Start, so a segment with only End assigned
                // sends a single "end" field.
                fieldValues.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("end", FormatEnd(input1.End)));
            }

            return fieldValues;
        }

        /// <summary>
        /// Unlike the optional fields of MessageUpdateAttrs, an assigned null start is an error
        /// here, not a null literal.
        /// </summary>
        private object FormatStart(global::Ixdalor.GraphQL.AnnotationPointInput input)
        {
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }

            return _annotationPointInputFormatter.Format(input);
        }

        /// <summary>
        /// Same non-null rule as Start, applied to End.
        /// </summary>
        private object FormatEnd(global::Ixdalor.GraphQL.AnnotationPointInput input)
        {
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }

            return _annotationPointInputFormatter.Format(input);
        }
    }

    /// <summary>
    /// The <c>SegmentGeometryInput</c> input.
    /// </summary>
    /// <param name="Start">
    /// The point the segment is starting
    /// </param>
    /// <param name="End">
    /// The point the segment is ended
    /// </param>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class SegmentGeometryInput
        : global::Ixdalor.GraphQL.State.ISegmentGeometryInputInfo
        , global::System.IEquatable<global::Ixdalor.GraphQL.SegmentGeometryInput>
    {
        /// <summary>
        /// Holds default! (null) until assigned; Equals and GetHashCode call methods on it
        /// directly, so both endpoints need values before comparing or hashing.
        /// </summary>
        private global::Ixdalor.GraphQL.AnnotationPointInput _value_start = default!;
        private bool _set_start;
        private global::Ixdalor.GraphQL.AnnotationPointInput _value_end = default!;
        private bool _set_end;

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

            return Equals((global::Ixdalor.GraphQL.SegmentGeometryInput)obj);
        }

        /// <inheritdoc cref="System.IEquatable{T}.Equals(T)"/>
        public virtual bool Equals(global::Ixdalor.GraphQL.SegmentGeometryInput? other)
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

            // Delegates to AnnotationPointInput.Equals, so segments match by coordinate values,
            // not by point instance.
            return Start.Equals(other.Start)
                && End.Equals(other.End);
        }

        /// <inheritdoc cref="System.Object.GetHashCode()"/>
        public override int GetHashCode()
        {
            // Start and End hash symmetrically, so a segment and its reverse hash alike; Equals
            // still tells them apart because direction matters there.
            return 5 ^ 397 * Start.GetHashCode() ^ 397 * End.GetHashCode();
        }
        /// <summary>
        /// The point the segment is starting
        /// </summary>
        public global::Ixdalor.GraphQL.AnnotationPointInput Start
        {
            get
            {
                return _value_start;
            }

            set
            {
                // The flag is set before the value and regardless of it, so assigning null still
                // counts as set.
                _set_start = true;
                _value_start = value;
            }
        }

        /// <summary>
        /// Read by the formatter through the Info interface to decide whether "start" is emitted.
        /// </summary>
        bool global::Ixdalor.GraphQL.State.ISegmentGeometryInputInfo.IsStartSet
        {
            get { return _set_start; }
        }
        /// <summary>
        /// The point the segment is ended
        /// </summary>
        public global::Ixdalor.GraphQL.AnnotationPointInput End
        {
            get
            {
                return _value_end;
            }

            set
            {
                // Same set-tracking as Start; a reassigned End keeps its flag true.
                _set_end = true;
                _value_end = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.ISegmentGeometryInputInfo.IsEndSet
        {
            get { return _set_end; }
        }
    }
}
#nullable restore
