#nullable enable

using System;
using System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Serialization;
using Ixdalor.GraphQL.State;

namespace Ixdalor.GraphQL
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class ChangePriceIntentInputValueFormatter
        : IInputObjectFormatter
    {
        private IInputValueFormatter _uUIDFormatter = default!;
        private IInputValueFormatter _stringFormatter = default!;
        private IInputValueFormatter _dateTimeFormatter = default!;

        public string TypeName => "ChangePriceIntent";

        public void Initialize(ISerializerResolver serializerResolver)
        {
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
            _dateTimeFormatter = serializerResolver.GetInputValueFormatter("DateTime");
        }

        public object? Format(object? runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null;
            }

            if (runtimeValue is not ChangePriceIntent valueInstance
                || runtimeValue is not IChangePriceIntentInfo inputInfo)
            {
                throw new ArgumentException("runtimeValue");
            }

            var obj = new List<KeyValuePair<string, object?>>();

            if (inputInfo.IsWorkspaceUserIdSet)
            {
                obj.Add(new KeyValuePair<string, object?>("workspaceUserId", FormatWorkspaceUserId(valueInstance.WorkspaceUserId)));
            }

            if (inputInfo.IsPriceIdSet)
            {
                obj.Add(new KeyValuePair<string, object?>("priceId", FormatPriceId(valueInstance.PriceId)));
            }

            if (inputInfo.IsDiscountCodeSet)
            {
                obj.Add(new KeyValuePair<string, object?>("discountCode", FormatDiscountCode(valueInstance.DiscountCode)));
            }

            if (inputInfo.IsProrationDateSet)
            {
                obj.Add(new KeyValuePair<string, object?>("prorationDate", FormatProrationDate(valueInstance.ProrationDate)));
            }

            return obj;
        }

        private object? FormatWorkspaceUserId(global::System.Guid input)
        {
            return _uUIDFormatter.Format(input);
        }

        private object? FormatPriceId(string input)
        {
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }

            return _stringFormatter.Format(input);
        }

        private object? FormatDiscountCode(string? input)
        {
            if (input is null)
            {
                return input;
            }

            return _stringFormatter.Format(input);
        }

        private object? FormatProrationDate(global::System.DateTimeOffset? input)
        {
            if (input is null)
            {
                return input;
            }

            return _dateTimeFormatter.Format(input);
        }
    }
}
