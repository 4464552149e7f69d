/*
 * Turns an AnnotationsInput into the ordered list of name/value pairs used as a GraphQL input
 * object, carrying only the flags the caller assigned. Initialize must run first: it fetches the
 * Boolean formatter from the resolver, and every per-field helper delegates to it. Format reads
 * the set flags through IAnnotationsInputInfo, appends pairs in a fixed order (bold, italic,
 * strikethrough, underline, code) and returns the list.
 */
using StrawberryShake.Serialization;
using System;
using System.Collections.Generic;
namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class AnnotationsInputInputValueFormatter
        : global::StrawberryShake.Serialization.IInputObjectFormatter
    {
        /// <summary>
        /// Null until Initialize assigns it, so calling Format on an object with any field set
        /// before that fails on this reference.
        /// </summary>
        private global::StrawberryShake.Serialization.IInputValueFormatter _booleanFormatter = default!;

        /// <inheritdoc />
        public string TypeName => "AnnotationsInput";

        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _booleanFormatter =
                serializerResolver.GetInputValueFormatter("Boolean");
        }

        public object? Format(object? runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null;
            }

            // AnnotationsInput implements IAnnotationsInputInfo, so the second test holds whenever
            // the first does. Together they give both the typed values and the set flags of the
            // same object.
            if (runtimeValue is AnnotationsInput valueOfType &&
                runtimeValue is global::Ixdalor.GraphQL.State.IAnnotationsInputInfo setFields)
            {
                // If no flag was assigned, the list stays empty and is returned as an input object
                // with no fields.
                var fields = new global::System.Collections.Generic.List<
                    global::System.Collections.Generic.KeyValuePair<string, object?>>();

                // Example: with only Italic = true and Code = false assigned, the result is
                // [italic → formatted true, code → formatted false].
                if (setFields.IsBoldSet)
                {
                    fields.Add(new System.Collections.Generic.KeyValuePair<string, object?>(
                        "bold",
                        FormatBold(valueOfType.Bold)));
                }

                if (setFields.IsItalicSet)
                {
                    fields.Add(new System.Collections.Generic.KeyValuePair<string, object?>(
                        "italic",
                        FormatItalic(valueOfType.Italic)));
                }

                if (setFields.IsStrikethroughSet)
                {
                    fields.Add(new System.Collections.Generic.KeyValuePair<string, object?>(
                        "strikethrough",
                        FormatStrikethrough(valueOfType.Strikethrough)));
                }

                if (setFields.IsUnderlineSet)
                {
                    fields.Add(new System.Collections.Generic.KeyValuePair<string, object?>(
                        "underline",
                        FormatUnderline(valueOfType.Underline)));
                }

                if (setFields.IsCodeSet)
                {
                    fields.Add(new System.Collections.Generic.KeyValuePair<string, object?>(
                        "code",
                        FormatCode(valueOfType.Code)));
                }

                return fields;
            }

            // Any non-null value of another type is rejected.
            throw new global::System.ArgumentException(nameof(runtimeValue));
        }

        /// <summary>
        /// All five helpers are identical; each hands the raw bool to the Boolean formatter.
        /// </summary>
        private   object?   FormatBold(bool input)
        {
            return
                _booleanFormatter.Format(input);
        }

        private   object?   FormatItalic(bool input)
        {
            return
                _booleanFormatter.Format(input);
        }

        private   object?   FormatStrikethrough(bool input)
        {
            return
                _booleanFormatter.Format(input);
        }

        private   object?   FormatUnderline(bool input)
        {
            return
                _booleanFormatter.Format(input);
        }

        private   object?   FormatCode(bool input)
        {
            return
                _booleanFormatter.Format(input);
        }
    }
}
