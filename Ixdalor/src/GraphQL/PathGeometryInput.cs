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
    /// The <c>PathGeometryInput</c> input value formatter.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class PathGeometryInputInputValueFormatter
        : global::StrawberryShake.Serialization.IInputObjectFormatter
        , global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
    {
        /// <summary>
        /// Resolved in Initialize; calling Format before Initialize would dereference this unset
        /// field.
        /// </summary>
        private global::StrawberryShake.Serialization.IInputValueFormatter _annotationPointInputFormatter = default!;

        /// <summary>
        /// Gets the name of the runtime type that is formatted by this input value formatter.
        /// </summary>
        public string TypeName => "PathGeometryInput";

        /// <summary>
        /// Initializes this serializer/input formatter with a resolver
        /// for other serializers/input value formatters that are needed by this
        /// serializer/input formatter.
        /// </summary>
        /// <param name="serializerResolver">The serializer resolver.</param>
        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // Looked up by GraphQL type name, so the resolver must have a formatter registered as
            // "AnnotationPointInput" or this lookup fails at setup.
            _annotationPointInputFormatter = serializerResolver.GetInputValueFormatter("AnnotationPointInput");
        }

        /// <summary>
        /// Formats a <see cref="global::Ixdalor.GraphQL.PathGeometryInput"/> compatible value to a literal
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

            // Both patterns must match: the concrete type supplies the values and the Info
            // interface supplies the set flags. Any other type is rejected rather than guessed at.
            if (runtimeValue is not global::Ixdalor.GraphQL.PathGeometryInput input1
                || runtimeValue is not global::Ixdalor.GraphQL.State.IPathGeometryInputInfo input2)
            {
                throw new ArgumentException("runtimeValue");
            }

            var fieldValues = new global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, object?>>();

            // Only fields whose setter was called are emitted, so an untouched Points is left out
            // of the request entirely instead of being sent as null.
            if (input2.IsPointsSet)
            {
                fieldValues.Add(new global::System.Collections.Generic.KeyValuePair<string, object?>("points", FormatPoints(input1.Points)));
            }

            // The result is an ordered list of name/value pairs, not a dictionary; field order
            // follows the checks above.
            return fieldValues;
        }

        private object? FormatPoints(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.AnnotationPointInput> input)
        {
            // Points is a non-null list here: once set, assigning null makes formatting throw
            // instead of sending null.
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }

            var valueList = new global::System.Collections.Generic.List<object?>();
            foreach (global::Ixdalor.GraphQL.AnnotationPointInput input_elm in input)
            {
                // A null entry aborts the whole path rather than being skipped, so the point count
                // sent always equals the count held.
                if (input_elm is null)
                {
                    throw new global::System.ArgumentNullException(nameof(input_elm));
                }

                valueList.Add(_annotationPointInputFormatter.Format(input_elm));
            }

            return valueList;
        }
    }

    /// <summary>
    /// The <c>PathGeometryInput</c> input.
    /// </summary>
    /// <param name="Points">
    /// Initial points defining the stroke path
    /// </param>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class PathGeometryInput
        : global::Ixdalor.GraphQL.State.IPathGeometryInputInfo
        , global::System.IEquatable<global::Ixdalor.GraphQL.PathGeometryInput>
    {
        /// <summary>
        /// The default! value is never read by Format unless Points was assigned, because
        /// _set_points gates it.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.AnnotationPointInput> _value_points = default!;
        private bool _set_points;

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

            return Equals((global::Ixdalor.GraphQL.PathGeometryInput)obj);
        }

        /// <inheritdoc cref="System.IEquatable{T}.Equals(T)"/>
        public virtual bool Equals(global::Ixdalor.GraphQL.PathGeometryInput? other)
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

            // Compares element by element in order, so the same points in a different order are
            // not equal.
            return global::StrawberryShake.Internal.ComparisonHelper
                .SequenceEqual(Points, other.Points);
        }

        /// <inheritdoc cref="System.Object.GetHashCode()"/>
        public override int GetHashCode()
        {
            // Order-insensitive XOR of element hashes: reordered point lists hash alike, which is
            // allowed since equal lists still hash equally. Iterating assumes Points is non-null.
            int hash = 5;
            foreach (var item in Points)
            {
                hash ^= 397 * item.GetHashCode();
            }
            return hash;
        }
        /// <summary>
        /// Initial points defining the stroke path
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.AnnotationPointInput> Points
        {
            get
            {
                return _value_points;
            }

            set
            {
                // Flag is raised even when the value is null, so "set to null" and "never set"
                // stay distinguishable.
                _set_points = true;
                _value_points = value;
            }
        }

        /// <summary>
        /// Explicit implementation keeps the flag off the public surface; only code holding the
        /// Info interface can see it.
        /// </summary>
        bool global::Ixdalor.GraphQL.State.IPathGeometryInputInfo.IsPointsSet
        {
            get { return _set_points; }
        }
    }
}
#nullable restore
