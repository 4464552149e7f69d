/*
 * Serializes a CommentCreateAttrs into GraphQL input fields, emitting richText, startTimeMs,
 * endTimeMs and annotations in that order and only when their set flags are true. Initialize looks
 * up the RichTextInputBlock, Int and AnnotationSetInput formatters by name. Format calls the
 * per-field helpers, which hand nested values to those formatters. Each rich-text block is in turn
 * serialized by the formatter the resolver returns for RichTextInputBlock.
 */
using StrawberryShake.Serialization;
using System;
using System.Collections.Generic;
namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class CommentCreateAttrsInputValueFormatter
        : global::StrawberryShake.Serialization.IInputObjectFormatter
    {
        /// <summary>
        /// Null until Initialize runs; Format depends on these for every set field.
        /// </summary>
        private global::StrawberryShake.Serialization.IInputValueFormatter _richTextInputBlockFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _intFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _annotationSetInputFormatter = default!;

        /// <inheritdoc />
        public string TypeName => "CommentCreateAttrs";

        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _richTextInputBlockFormatter =
                serializerResolver.GetInputValueFormatter("RichTextInputBlock");
            _intFormatter =
                serializerResolver.GetInputValueFormatter("Int");
            _annotationSetInputFormatter =
                serializerResolver.GetInputValueFormatter("AnnotationSetInput");
        }

        public object? Format(object? runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null;
            }

            // Reading the info interface on the same object lets an unset field be omitted, while
            // a field assigned null is still sent with a null value.
            if (runtimeValue is CommentCreateAttrs valueOfType &&
                runtimeValue is global::Ixdalor.GraphQL.State.ICommentCreateAttrsInfo setFields)
            {
                var fields = new global::System.Collections.Generic.List<
                    global::System.Collections.Generic.KeyValuePair<string, object?>>();

                if (setFields.IsRichTextSet)
                {
                    fields.Add(new System.Collections.Generic.KeyValuePair<string, object?>(
                        "richText",
                        FormatRichText(valueOfType.RichText)));
                }

                if (setFields.IsStartTimeMsSet)
                {
                    fields.Add(new System.Collections.Generic.KeyValuePair<string, object?>(
                        "startTimeMs",
                        FormatStartTimeMs(valueOfType.StartTimeMs)));
                }

                if (setFields.IsEndTimeMsSet)
                {
                    fields.Add(new System.Collections.Generic.KeyValuePair<string, object?>(
                        "endTimeMs",
                        FormatEndTimeMs(valueOfType.EndTimeMs)));
                }

                if (setFields.IsAnnotationsSet)
                {
                    fields.Add(new System.Collections.Generic.KeyValuePair<string, object?>(
                        "annotations",
                        FormatAnnotations(valueOfType.Annotations)));
                }

                return fields;
            }

            // Thrown for a non-null value of any other type.
            throw new global::System.ArgumentException(nameof(runtimeValue));
        }

        /// <summary>
        /// Builds a new list with one formatted entry per block, keeping input order; an empty
        /// input list yields an empty list.
        /// </summary>
        private   object?   FormatRichText(IReadOnlyList<RichTextInputBlock> input)
        {
            // richText must not be null once set. A null list, or a null element below, throws
            // ArgumentNullException and aborts the whole Format call.
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }

            var input_col = new global::System.Collections.Generic.List<object?>();
            foreach (RichTextInputBlock input_elm in input)
            {
                if (input_elm is null)
                {
                    throw new global::System.ArgumentNullException(nameof(input_elm));
                }

                input_col.Add(
                        _richTextInputBlockFormatter.Format(input_elm)!);
            }
            return input_col;
        }

        private   object?   FormatStartTimeMs(int? input)
        {
            // A null time is returned as is (a boxed null), so the field goes out as an explicit
            // null.
            if (!input.HasValue)
            {
                return input;
            }

            // Example: for StartTimeMs = 1500, the int? is boxed as an int 1500 before the Int
            // formatter sees it.
            return _intFormatter.Format(input)!;
        }

        private   object?   FormatEndTimeMs(int? input)
        {
            if (!input.HasValue)
            {
                return input;
            }

            return _intFormatter.Format(input)!;
        }

        private   object?   FormatAnnotations(AnnotationSetInput? input)
        {
            // A null annotation set is passed through as null and never reaches the nested
            // formatter.
            if (input is null)
            {
                return input;
            }
            else
            {
                return
                    _annotationSetInputFormatter.Format(input);

            }
        }
    }
}
