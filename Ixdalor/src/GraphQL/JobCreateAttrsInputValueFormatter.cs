/*
 * Converts a JobCreateAttrs into the ordered list of name-value pairs that represents a
 * JobCreateAttrs GraphQL input object. Initialize resolves one formatter per GraphQL type name.
 * Format then walks the four fields in a fixed order and adds a pair only when the
 * IJobCreateAttrsInfo flag says the field was assigned. Nested values and list elements are handed
 * to the resolved formatters, so the output nests whatever those return. Required fields reject
 * null with ArgumentNullException, while optional ones pass null through as an explicit null
 * value.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using global::System.Threading.Tasks;
using StrawberryShake;
using StrawberryShake.Serialization;
using Ixdalor.GraphQL.State;
namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class JobCreateAttrsInputValueFormatter : global::StrawberryShake.Serialization.IInputObjectFormatter
    {
        /// <summary>
        /// These stay null until Initialize runs. Formatting an object with a set field before then
        /// would fail with NullReferenceException, so Initialize has to be called first.
        /// </summary>
        private global::StrawberryShake.Serialization.IInputValueFormatter _jobTypeCreateAttrsFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _agentTargetGraphqlWrapperFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _entryPlacementFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _jobInitiatorFormatter = default!;

        /// <inheritdoc />
        public string TypeName { get; } = "JobCreateAttrs";

        /// <inheritdoc />
        public void Initialize(global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _jobTypeCreateAttrsFormatter = serializerResolver.GetInputValueFormatter("JobTypeCreateAttrs");
            // The EntrySourcePaths strings are formatted with the AgentTargetGraphqlWrapper
            // formatter, not a String one, so their output form is whatever that type's formatter
            // produces.
            _agentTargetGraphqlWrapperFormatter =
                serializerResolver.GetInputValueFormatter("AgentTargetGraphqlWrapper");
            _entryPlacementFormatter = serializerResolver.GetInputValueFormatter("EntryPlacement");
            _jobInitiatorFormatter = serializerResolver.GetInputValueFormatter("JobInitiator");

        }

        /// <inheritdoc />
        /// <exception cref="global::System.ArgumentException">
        ///     The input value is neither a <see cref="JobCreateAttrs"/>
        ///     value nor an <see cref="global::Ixdalor.GraphQL.State.IJobCreateAttrsInfo"/>.
        /// </exception>
        public object? Format(object? runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null;
            }

            // The second pattern also binds the interface view, which is needed to read the
            // explicitly implemented Is...Set flags. Any other runtime type raises
            // ArgumentException.
            if (runtimeValue is not JobCreateAttrs runtimeEntity ||
                runtimeValue is not global::Ixdalor.GraphQL.State.IJobCreateAttrsInfo stateInfo)
            {
                throw new global::System.ArgumentException("runtimeValue");
            }

            var map = new
  global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, object>>();

            // The checks run in declaration order, so keys appear as jobTypeCreateAttrs,
            // entrySourcePaths, entryPlacements, initiator. A field that was never assigned
            // produces no pair at all, unlike one assigned null.
            if (stateInfo.IsJobTypeCreateAttrsSet)
            {
                map.Add(new global::System.Collections.Generic.KeyValuePair<string, object>("jobTypeCreateAttrs",
                    FormatJobTypeCreateAttrs(runtimeEntity.JobTypeCreateAttrs)));
            }
            if (stateInfo.IsEntrySourcePathsSet)
            {
                map.Add(new global::System.Collections.Generic.KeyValuePair<string, object>("entrySourcePaths",
                    FormatEntrySourcePaths(runtimeEntity.EntrySourcePaths)));
            }
            if (stateInfo.IsEntryPlacementsSet)
            {
                map.Add(new global::System.Collections.Generic.KeyValuePair<string, object>("entryPlacements",
                    FormatEntryPlacements(runtimeEntity.EntryPlacements)));
            }
            if (stateInfo.IsInitiatorSet)
            {
                map.Add(new global::System.Collections.Generic.KeyValuePair<string, object>("initiator",
                    FormatInitiator(runtimeEntity.Initiator)));
            }

            return map;
        }

        private object FormatJobTypeCreateAttrs(global::Ixdalor.GraphQL.JobTypeCreateAttrs input)
        {
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }

            return _jobTypeCreateAttrsFormatter.Format(input);
        }

        /// <summary>
        /// A list that is set but null throws. Otherwise every element must be non-null and is
        /// formatted in order into a new list. So ["x", null] throws on the second element, and an
        /// empty list yields an empty list.
        /// </summary>
        private object FormatEntrySourcePaths(global::System.Collections.Generic.IReadOnlyList<global::System.String> input)
        {
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }

            var list = new global::System.Collections.Generic.List<object?>();

            foreach (global::System.String input_elm in input)
            {
                if (input_elm is null)
                {
                    throw new global::System.ArgumentNullException(nameof(input_elm));
                }

                list.Add(_agentTargetGraphqlWrapperFormatter.Format(input_elm));
            }

            return list;
        }

        /// <summary>
        /// Unlike EntrySourcePaths, a null list is allowed here and becomes an explicit null value.
        /// The elements still may not be null.
        /// </summary>
        private object? FormatEntryPlacements(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.EntryPlacement>? input)
        {
            if (input is null)
            {
                return input;
            }

            var list = new global::System.Collections.Generic.List<object?>();

            foreach (global::Ixdalor.GraphQL.EntryPlacement input_elm in input)
            {
                if (input_elm is null)
                {
                    throw new global::System.ArgumentNullException(nameof(input_elm));
                }

                list.Add(_entryPlacementFormatter.Format(input_elm));
            }

            return list;
        }

        private object? FormatInitiator(global::Ixdalor.GraphQL.JobInitiator? input)
        {
            if (input is null)
            {
                return input;
            }

            return _jobInitiatorFormatter.Format(input);
        }

    }
}
