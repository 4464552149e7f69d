using Ixdalor.GraphQL.State;
using StrawberryShake;
using StrawberryShake.Serialization;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class BrowserFileEntryInputValueFormatter
        : StrawberryShake.Serialization.IInputObjectFormatter
    {
        private StrawberryShake.Serialization.IInputValueFormatter _stringFormatter = default!;
        private StrawberryShake.Serialization.IInputValueFormatter _longFormatter = default!;

        public string TypeName => "BrowserFileEntry";

        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _stringFormatter =
                serializerResolver.GetInputValueFormatter("String");
            _longFormatter =
                serializerResolver.GetInputValueFormatter("Long");
        }

        public object? Format(object? runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null;
            }

            if (!(runtimeValue is BrowserFileEntry cast &&
                runtimeValue is IBrowserFileEntryInfo info))
            {
                throw new ArgumentException(nameof(runtimeValue));
            }

            List<KeyValuePair<string, object?>> fields = new List<KeyValuePair<string, object?>>();
            if (info.IsFilenameSet)
            {
                fields.Add(new KeyValuePair<string, object?>("filename", FormatFilename(cast.Filename)));
            }

            if (info.IsFileSizeSet)
            {
                fields.Add(new KeyValuePair<string, object?>("fileSize", FormatFileSize(cast.FileSize)));
            }

            return fields;
        }

private object? FormatFilename(global::System.String input)
        {
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }

            return _stringFormatter.Format(input);
        }

        private object? FormatFileSize(global::System.Int64 input)
        {
            return _longFormatter.Format(input);
        }
    }
}
