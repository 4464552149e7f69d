using Ixdalor.GraphQL.State;
using StrawberryShake;
using StrawberryShake.Serialization;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class TransferCreateAttrsInputValueFormatter
        : StrawberryShake.Serialization.IInputObjectFormatter
    {
        private global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _agentTargetGraphqlWrapperFormatter = default!;

        public string TypeName => "TransferCreateAttrs";

        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _uUIDFormatter =
                serializerResolver.GetInputValueFormatter("UUID");
            _agentTargetGraphqlWrapperFormatter =
                serializerResolver.GetInputValueFormatter("AgentTargetGraphqlWrapper");
        }

        public object? Format(object? runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null;
            }

            if (!(runtimeValue is TransferCreateAttrs cast &&
                runtimeValue is ITransferCreateAttrsInfo info))
            {
                throw new ArgumentException(nameof(runtimeValue));
            }

            List<KeyValuePair<string, object?>> fields = new List<KeyValuePair<string, object?>>();
            if (info.IsSourceAgentIdSet)
            {
                fields.Add(new KeyValuePair<string, object?>("sourceAgentId", FormatSourceAgentId(cast.SourceAgentId)));
            }

            if (info.IsDestinationSet)
            {
                fields.Add(new KeyValuePair<string, object?>("destination", FormatDestination(cast.Destination)));
            }

            return fields;
        }

private object? FormatSourceAgentId(global::System.Guid input)
        {
            return _uUIDFormatter.Format(input);
        }

        private object? FormatDestination(global::System.String input)
        {
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }

            return _agentTargetGraphqlWrapperFormatter.Format(input);
        }
    }
}
