using Ixdalor.GraphQL.State;
using StrawberryShake;
using StrawberryShake.Serialization;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class EntryPlacementInputValueFormatter
        : StrawberryShake.Serialization.IInputObjectFormatter
    {
        private global::StrawberryShake.Serialization.IInputValueFormatter _agentTargetGraphqlWrapperFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _stringFormatter = default!;

        public string TypeName => "EntryPlacement";

        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _agentTargetGraphqlWrapperFormatter =
                serializerResolver.GetInputValueFormatter("AgentTargetGraphqlWrapper");
            _stringFormatter =
                serializerResolver.GetInputValueFormatter("String");
        }

        public object? Format(object? runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null;
            }

            if (!(runtimeValue is EntryPlacement cast &&
                runtimeValue is IEntryPlacementInfo info))
            {
                throw new ArgumentException(nameof(runtimeValue));
            }

            List<KeyValuePair<string, object?>> fields = new List<KeyValuePair<string, object?>>();
            if (info.IsSriSet)
            {
                fields.Add(new KeyValuePair<string, object?>("sri", FormatSri(cast.Sri)));
            }

            if (info.IsRelativePathSet)
            {
                fields.Add(new KeyValuePair<string, object?>("relativePath", FormatRelativePath(cast.RelativePath)));
            }

            return fields;
        }

private object? FormatSri(global::System.String input)
        {
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }

            return _agentTargetGraphqlWrapperFormatter.Format(input);
        }

        private object? FormatRelativePath(global::System.String input)
        {
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }

            return _stringFormatter.Format(input);
        }
    }
}
