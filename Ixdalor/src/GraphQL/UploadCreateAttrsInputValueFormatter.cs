using Ixdalor.GraphQL.State;
using StrawberryShake;
using StrawberryShake.Serialization;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class UploadCreateAttrsInputValueFormatter
        : global::StrawberryShake.Serialization.IInputObjectFormatter
    {
        private global::StrawberryShake.Serialization.IInputValueFormatter _agentTargetGraphqlWrapperFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _browserFileEntryFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter = default!;

        public string TypeName => "UploadCreateAttrs";

        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _agentTargetGraphqlWrapperFormatter =
                serializerResolver.GetInputValueFormatter("AgentTargetGraphqlWrapper");
            _browserFileEntryFormatter =
                serializerResolver.GetInputValueFormatter("BrowserFileEntry");
            _uUIDFormatter =
                serializerResolver.GetInputValueFormatter("UUID");
        }

        public object? Format(object? runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null;
            }

            if (!(runtimeValue is UploadCreateAttrs cast &&
                runtimeValue is IUploadCreateAttrsInfo info))
            {
                throw new ArgumentException(nameof(runtimeValue));
            }

            List<KeyValuePair<string, object?>> fields = new List<KeyValuePair<string, object?>>();
            if (info.IsDestinationSet)
            {
                fields.Add(new KeyValuePair<string, object?>("destination", FormatDestination(cast.Destination)));
            }

            if (info.IsEntrySourcePathsSet)
            {
                fields.Add(new KeyValuePair<string, object?>("entrySourcePaths", FormatEntrySourcePaths(cast.EntrySourcePaths)));
            }

            if (info.IsSourceAgentIdSet)
            {
                fields.Add(new KeyValuePair<string, object?>("sourceAgentId", FormatSourceAgentId(cast.SourceAgentId)));
            }

            return fields;
        }

private object? FormatDestination(global::System.String? input)
        {
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }

            return _agentTargetGraphqlWrapperFormatter.Format(input);
        }

        private object? FormatEntrySourcePaths(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.BrowserFileEntry?> input)
        {
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }

            var temp0 = new global::System.Collections.Generic.List<object?>(input.Count);
            foreach (global::Ixdalor.GraphQL.BrowserFileEntry? input_elm in input)
            {
                if (input_elm is null)
                {
                    throw new global::System.ArgumentNullException(nameof(input_elm));
                }

                temp0.Add(_browserFileEntryFormatter.Format(input_elm));
            }

            return temp0;
        }

        private object? FormatSourceAgentId(global::System.Guid? input)
        {
            if (input is null)
            {
                return input;
            }

            return _uUIDFormatter.Format(input);
        }
    }
}
