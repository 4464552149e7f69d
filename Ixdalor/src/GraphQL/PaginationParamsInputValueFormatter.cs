using Ixdalor.GraphQL.State;
using StrawberryShake;
using StrawberryShake.Serialization;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class PaginationParamsInputValueFormatter
        : StrawberryShake.Serialization.IInputObjectFormatter
    {
        private global::StrawberryShake.Serialization.IInputValueFormatter _paginationCursorFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _intFormatter = default!;

        public string TypeName => "PaginationParams";

        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _paginationCursorFormatter =
                serializerResolver.GetInputValueFormatter("PaginationCursor");
            _intFormatter =
                serializerResolver.GetInputValueFormatter("Int");
        }

        public object? Format(object? runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null;
            }

            if (!(runtimeValue is PaginationParams cast &&
                runtimeValue is IPaginationParamsInfo info))
            {
                throw new ArgumentException(nameof(runtimeValue));
            }

            List<KeyValuePair<string, object?>> fields = new List<KeyValuePair<string, object?>>();
            if (info.IsCursorSet)
            {
                fields.Add(new KeyValuePair<string, object?>("cursor", FormatCursor(cast.Cursor)));
            }

            if (info.IsLimitSet)
            {
                fields.Add(new KeyValuePair<string, object?>("limit", FormatLimit(cast.Limit)));
            }

            return fields;
        }

private object? FormatCursor(global::System.String input)
        {
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }

            return _paginationCursorFormatter.Format(input);
        }

        private object? FormatLimit(global::System.Int32 input)
        {
            return _intFormatter.Format(input);
        }
    }
}
