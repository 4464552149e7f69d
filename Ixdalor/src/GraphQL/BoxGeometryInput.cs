/*
 * Turns a BoxGeometryInput into the field list that StrawberryShake writes into a GraphQL request,
 * and defines that input type itself. The input class pairs each double with a flag that its
 * setter raises, and exposes those flags only through IBoxGeometryInputInfo. The formatter reads
 * the flags through that interface and the values through the class, so a field enters the output
 * only if its setter ran. Each number passes through the Float formatter fetched in Initialize,
 * which must be called before Format.
 */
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
    /// The <c>BoxGeometryInput</c> input value formatter.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class BoxGeometryInputInputValueFormatter
        : global::StrawberryShake.Serialization.IInputObjectFormatter
        , global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
    {
        /// <summary>
        /// Stays null until Initialize runs; this one Float formatter serves all four fields.
        /// </summary>
        private global::StrawberryShake.Serialization.IInputValueFormatter _floatFormatter = default!;

        /// <summary>
        /// Gets the name of the runtime type that is formatted by this input value formatter.
        /// </summary>
        public string TypeName => "BoxGeometryInput";

        /// <summary>
        /// Initializes this serializer/input formatter with a resolver
        /// for other serializers/input value formatters that are needed by this
        /// serializer/input formatter.
        /// </summary>
        /// <param name="serializerResolver">The serializer resolver.</param>
        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // Looked up by the GraphQL scalar name; if Format runs before this line has, every
            // field helper calls Format on a null reference and throws.
            _floatFormatter = serializerResolver.GetInputValueFormatter("Float");
        }

        /// <summary>
        /// Formats a <see cref="global::Ixdalor.GraphQL.BoxGeometryInput"/> compatible value to a literal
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
            // A null input object maps to a null literal rather than to an empty field list.
            if (runtimeValue is null)
            {
                return null;
            }

            // Both patterns match the same object: the first exposes the values and the second the
            // explicitly implemented set flags; any other type is rejected.
            if (runtimeValue is not global::Ixdalor.GraphQL.BoxGeometryInput input1
                || runtimeValue is not global::Ixdalor.GraphQL.State.IBoxGeometryInputInfo input2)
            {
                throw new ArgumentException("runtimeValue");
            }

            // Pairs are added in the order x, y, width, height. With nothing set the result is an
            // empty list; with only Width = 3 set it holds the single pair ("width",
            // Float-formatted 3).
            var fieldValues = new global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, object?>>();

            if (input2.IsXSet)
            {
                fieldValues.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("x", FormatX(input1.X)));
            }

            if (input2.IsYSet)
            {
                fieldValues.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("y", FormatY(input1.Y)));
            }

            if (input2.IsWidthSet)
            {
                fieldValues.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("width", FormatWidth(input1.Width)));
            }

            if (input2.IsHeightSet)
            {
                fieldValues.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("height", FormatHeight(input1.Height)));
            }

            return fieldValues;
        }

        private object FormatX(double input)
        {
            return _floatFormatter.Format(input);
        }

        private object FormatY(double input)
        {
            return _floatFormatter.Format(input);
        }

        private object FormatWidth(double input)
        {
            return _floatFormatter.Format(input);
        }

        private object FormatHeight(double input)
        {
            return _floatFormatter.Format(input);
        }
    }

    /// <summary>
    /// The <c>BoxGeometryInput</c> input.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class BoxGeometryInput
        : global::Ixdalor.GraphQL.State.IBoxGeometryInputInfo
        , global::System.IEquatable<global::Ixdalor.GraphQL.BoxGeometryInput>
    {
        /// <summary>
        /// Each value field has a matching _set_ flag, because the value alone cannot tell an
        /// explicit 0 from one never assigned.
        /// </summary>
        private double _value_x = default!;
        private bool _set_x;
        private double _value_y = default!;
        private bool _set_y;
        private double _value_width = default!;
        private bool _set_width;
        private double _value_height = default!;
        private bool _set_height;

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

            // Requires the exact runtime type, so a subclass instance never equals a base instance
            // even when the coordinates match.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((global::Ixdalor.GraphQL.BoxGeometryInput)obj);
        }

        /// <inheritdoc cref="System.IEquatable{T}.Equals(T)"/>
        public virtual bool Equals(global::Ixdalor.GraphQL.BoxGeometryInput? other)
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

            // Compares the four values only, not the set flags, so a box with X explicitly set to
            // 0 equals one whose X was never set; double.Equals also treats NaN as equal to NaN.
            return X.Equals(other.X)
                && Y.Equals(other.Y)
                && Width.Equals(other.Width)
                && Height.Equals(other.Height);
        }

        /// <inheritdoc cref="System.Object.GetHashCode()"/>
        public override int GetHashCode()
        {
            // Multiplication binds before XOR, giving 5 ^ (397*hX) ^ (397*hY) ^ (397*hW) ^
            // (397*hH); since every term shares the multiplier and XOR ignores order, X=1,Y=2 and
            // X=2,Y=1 hash alike while Equals still tells them apart.
            return 5 ^ 397 * X.GetHashCode() ^ 397 * Y.GetHashCode() ^ 397 * Width.GetHashCode() ^ 397 * Height.GetHashCode();
        }
        public double X
        {
            get
            {
                return _value_x;
            }

            // Raising the flag here means any assignment, even of 0, puts the field into the
            // request; nothing ever clears the flag.
            set
            {
                _set_x = true;
                _value_x = value;
            }
        }

        /// <summary>
        /// The explicit implementation keeps the flag off the public surface; it is reachable only
        /// through IBoxGeometryInputInfo, which is how Format reads it.
        /// </summary>
        bool global::Ixdalor.GraphQL.State.IBoxGeometryInputInfo.IsXSet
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

        bool global::Ixdalor.GraphQL.State.IBoxGeometryInputInfo.IsYSet
        {
            get { return _set_y; }
        }
        public double Width
        {
            get
            {
                return _value_width;
            }

            set
            {
                _set_width = true;
                _value_width = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IBoxGeometryInputInfo.IsWidthSet
        {
            get { return _set_width; }
        }
        public double Height
        {
            get
            {
                return _value_height;
            }

            set
            {
                _set_height = true;
                _value_height = value;
            }
        }

        bool global::Ixdalor.GraphQL.State.IBoxGeometryInputInfo.IsHeightSet
        {
            get { return _set_height; }
        }
    }
}
#nullable restore
