using Ixdalor.GraphQL.State;
using StrawberryShake;
using StrawberryShake.Serialization;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class UploadLinkCreateAttrsInputValueFormatter
        : StrawberryShake.Serialization.IInputObjectFormatter
    {
        private StrawberryShake.Serialization.IInputValueFormatter _stringFormatter = default!;
        private StrawberryShake.Serialization.IInputValueFormatter _agentTargetGraphqlWrapperFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _dateTimeFormatter = default!;

        public string TypeName => "UploadLinkCreateAttrs";

        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _stringFormatter =
                serializerResolver.GetInputValueFormatter("String");
            _agentTargetGraphqlWrapperFormatter =
                serializerResolver.GetInputValueFormatter("AgentTargetGraphqlWrapper");
            _dateTimeFormatter =
                serializerResolver.GetInputValueFormatter("DateTime");
        }

        public object? Format(object? runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null;
            }

            if (!(runtimeValue is UploadLinkCreateAttrs cast &&
                runtimeValue is IUploadLinkCreateAttrsInfo info))
            {
                throw new ArgumentException(nameof(runtimeValue));
            }

            List<KeyValuePair<string, object?>> fields = new List<KeyValuePair<string, object?>>();
            if (info.IsNameSet)
            {
                fields.Add(new KeyValuePair<string, object?>("name", FormatName(cast.Name)));
            }

            if (info.IsAgentTargetSet)
            {
                fields.Add(new KeyValuePair<string, object?>("agentTarget", FormatAgentTarget(cast.AgentTarget)));
            }

            if (info.IsPasswordSet)
            {
                fields.Add(new KeyValuePair<string, object?>("password", FormatPassword(cast.Password)));
            }

            if (info.IsExpiresAtSet)
            {
                fields.Add(new KeyValuePair<string, object?>("expiresAt", FormatExpiresAt(cast.ExpiresAt)));
            }

            return fields;
        }

private object? FormatName(global::System.String input)
        {
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }

            return _stringFormatter.Format(input);
        }

        private object? FormatAgentTarget(global::System.String input)
        {
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }

            return _agentTargetGraphqlWrapperFormatter.Format(input);
        }

        private object? FormatPassword(global::System.String? input)
        {
            if (input is null)
            {
                return input;
            }

            return _stringFormatter.Format(input);
        }

        private object? FormatExpiresAt(global::System.DateTimeOffset? input)
        {
            if (input is null)
            {
                return input;
            }

            return _dateTimeFormatter.Format(input);
        }
    }
}
