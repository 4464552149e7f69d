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
    /// The <c>AnnotationPointInput</c> input value formatter.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class AnnotationPointInputInputValueFormatter
        : global::StrawberryShake.Serialization.IInputObjectFormatter
        , global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
    {
        /// <summary>
        /// Resolved from the "Float" formatter in Initialize; it must run before any Format call.
        /// </summary>
        private global::StrawberryShake.Serialization.IInputValueFormatter _floatFormatter = default!;

        /// <summary>
        /// Gets the name of the runtime type that is formatted by this input value formatter.
        /// </summary>
        public string TypeName => "AnnotationPointInput";

        /// <summary>
        /// Initializes this serializer/input formatter with a resolver
        /// for other serializers/input value formatters that are needed by this
        /// serializer/input formatter.
        /// </summary>
        /// <param name="serializerResolver">The serializer resolver.</param>
        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _floatFormatter = serializerResolver.GetInputValueFormatter("Float");
        }

        /// <summary>
        /// Formats a <see cref="global::Ixdalor.GraphQL.AnnotationPointInput"/> compatible value to a literal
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

            // Rejects any object that is not this input type, including other point-like types.
            if (runtimeValue is not global::Ixdalor.GraphQL.AnnotationPointInput input1
                || runtimeValue is not global::Ixdalor.GraphQL.State.IAnnotationPointInputInfo input2)
            {
                throw new ArgumentException("runtimeValue");
            }

            var fieldValues = new global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, object?>>();

            // X and Y are doubles, so an unset coordinate reads as 0; the flag is what keeps an
            // unset 0 from being sent.
            if (input2.IsXSet)
            {
                fieldValues.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("x", FormatX(input1.X)));
            }

            // Same rule for Y: a point with only X assigned is sent with just the "x" field.
            if (input2.IsYSet)
            {
                fieldValues.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("y", FormatY(input1.Y)));
            }

            return fieldValues;
        }

        /// <summary>
        /// Takes a double, so null never reaches the Float formatter from here.
        /// </summary>
        private object FormatX(double input)
        {
            return _floatFormatter.Format(input);
        }

        private object FormatY(double input)
        {
            return _floatFormatter.Format(input);
        }
    }

    /// <summary>
    /// The <c>AnnotationPointInput</c> input.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class AnnotationPointInput
        : global::Ixdalor.GraphQL.State.IAnnotationPointInputInfo
        , global::System.IEquatable<global::Ixdalor.GraphQL.AnnotationPointInput>
    {
        /// <summary>
        /// Value-type backing fields start at 0; the matching _set flag records whether 0 was
        /// assigned or only defaulted.
        /// </summary>
        private double _value_x = default!;
        private bool _set_x;
        private double _value_y = default!;
        private bool _set_y;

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

            return Equals((global::Ixdalor.GraphQL.AnnotationPointInput)obj);
        }

        /// <inheritdoc cref="System.IEquatable{T}.Equals(T)"/>
        public virtual bool Equals(global::Ixdalor.GraphQL.AnnotationPointInput? other)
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

            // double.Equals treats NaN as equal to NaN, unlike ==, so two NaN points compare equal
            // and hash alike.
            return X.Equals(other.X)
                && Y.Equals(other.Y);
        }

        /// <inheritdoc cref="System.Object.GetHashCode()"/>
        public override int GetHashCode()
        {
            // Multiplication binds tighter than XOR, so this is 5 ^ (397*hx) ^ (397*hy). Swapping
            // X and Y gives the same hash, e.g. (1,2) and (2,1).
            return 5 ^ 397 * X.GetHashCode() ^ 397 * Y.GetHashCode();
        }
        public double X
        {
            get
            {
                return _value_x;
            }

            set
            {
                // Any assignment marks the field as sent, even when the value equals the default
                // 0.
                _set_x = true;
                _value_x = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IAnnotationPointInputInfo.IsXSet
        {
            get { return _set_x; }
        }
        public double Y
        {
            get
            {
                return _value_y;
            }

            set
            {
                _set_y = true;
                _value_y = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IAnnotationPointInputInfo.IsYSet
        {
            get { return _set_y; }
        }
    }
}
#nullable restore
