/*
 * Serializes a TextInputBlock into the GraphQL input fields content, annotations and href, in that
 * order and only when the caller assigned them. Initialize resolves the String formatter, shared
 * by content and href, and the formatter for AnnotationsInput, which nests the style flags.
 * Initialize must run before Format.
 */
using StrawberryShake.Serialization;
using System;
using System.Collections.Generic;
namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class TextInputBlockInputValueFormatter
        : global::StrawberryShake.Serialization.IInputObjectFormatter
    {
        private global::StrawberryShake.Serialization.IInputValueFormatter _stringFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _annotationsInputFormatter = default!;

        /// <inheritdoc />
        public string TypeName => "TextInputBlock";

        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _stringFormatter =
                serializerResolver.GetInputValueFormatter("String");
            _annotationsInputFormatter =
                serializerResolver.GetInputValueFormatter("AnnotationsInput");
        }

        public object? Format(object? runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null;
            }

            // The info interface on the same object supplies the set flags, so unassigned fields
            // are left out.
            if (runtimeValue is TextInputBlock valueOfType &&
                runtimeValue is global::Ixdalor.GraphQL.State.ITextInputBlockInfo setFields)
            {
                var fields = new global::System.Collections.Generic.List<
                    global::System.Collections.Generic.KeyValuePair<string, object?>>();

                if (setFields.IsContentSet)
                {
                    fields.Add(new System.Collections.Generic.KeyValuePair<string, object?>(
                        "content",
                        FormatContent(valueOfType.Content)));
                }

                if (setFields.IsAnnotationsSet)
                {
                    fields.Add(new System.Collections.Generic.KeyValuePair<string, object?>(
                        "annotations",
                        FormatAnnotations(valueOfType.Annotations)));
                }

                if (setFields.IsHrefSet)
                {
                    fields.Add(new System.Collections.Generic.KeyValuePair<string, object?>(
                        "href",
                        FormatHref(valueOfType.Href)));
                }

                // An object with no field assigned yields an empty list.
                return fields;
            }

            throw new global::System.ArgumentException(nameof(runtimeValue));
        }

        /// <summary>
        /// Content is required once set: null throws ArgumentNullException and the whole Format
        /// call fails. Href below, by contrast, accepts null.
        /// </summary>
        private   object?   FormatContent(string? input)
        {
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }
            return
                _stringFormatter.Format(input);
        }

        /// <summary>
        /// Null annotations go out as an explicit null. Otherwise the nested formatter emits only
        /// the style flags that were assigned on the AnnotationsInput.
        /// </summary>
        private   object?   FormatAnnotations(AnnotationsInput? input)
        {
            if (input is null)
            {
                return input;
            }
            else
            {
                return
                    _annotationsInputFormatter.Format(input);

            }
        }

        /// <summary>
        /// Example: Href assigned null sends href → null, Href assigned "x" passes "x" to the
        /// String formatter, and Href never assigned sends no href key.
        /// </summary>
        private   object?   FormatHref(string? input)
        {
            if (input is null)
            {
                return input;
            }
            else
            {
                return
                    _stringFormatter.Format(input);

            }
        }
    }
}
