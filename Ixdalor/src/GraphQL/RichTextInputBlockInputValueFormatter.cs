/*
 * Serializes a RichTextInputBlock into a list of GraphQL input fields: text, attachment, listItem,
 * mention and sriReference, in that order and only for parts whose set flags are true. Initialize
 * must run before Format; it resolves a nested formatter for each part by type name. Each part
 * helper either passes null through or delegates to its formatter. The text part goes to the
 * formatter resolved under TextInputBlock, the TypeName that TextInputBlockInputValueFormatter
 * reports.
 */
using StrawberryShake.Serialization;
using System;
using System.Collections.Generic;
namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class RichTextInputBlockInputValueFormatter
        : global::StrawberryShake.Serialization.IInputObjectFormatter
    {
        /// <summary>
        /// All five are null until Initialize assigns them, so calling Format first fails on the
        /// first set, non-null part.
        /// </summary>
        private global::StrawberryShake.Serialization.IInputValueFormatter _textInputBlockFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _attachmentInputBlockFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _listItemInputBlockFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _mentionInputBlockFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _sriReferenceInputBlockFormatter = default!;

        /// <inheritdoc />
        public string TypeName => "RichTextInputBlock";

        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _textInputBlockFormatter =
                serializerResolver.GetInputValueFormatter("TextInputBlock");
            _attachmentInputBlockFormatter =
                serializerResolver.GetInputValueFormatter("AttachmentInputBlock");
            _listItemInputBlockFormatter =
                serializerResolver.GetInputValueFormatter("ListItemInputBlock");
            _mentionInputBlockFormatter =
                serializerResolver.GetInputValueFormatter("MentionInputBlock");
            _sriReferenceInputBlockFormatter =
                serializerResolver.GetInputValueFormatter("SriReferenceInputBlock");
        }

        public object? Format(object? runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null;
            }

            // Both tests bind the same object: one for the part values, one for the set flags.
            if (runtimeValue is RichTextInputBlock valueOfType &&
                runtimeValue is global::Ixdalor.GraphQL.State.IRichTextInputBlockInfo setFields)
            {
                // Example: with Text assigned a block and Mention assigned null, the list holds
                // text → formatted text and mention → null. The other three keys are absent.
                var fields = new global::System.Collections.Generic.List<
                    global::System.Collections.Generic.KeyValuePair<string, object?>>();

                if (setFields.IsTextSet)
                {
                    fields.Add(new System.Collections.Generic.KeyValuePair<string, object?>(
                        "text",
                        FormatText(valueOfType.Text)));
                }

                if (setFields.IsAttachmentSet)
                {
                    fields.Add(new System.Collections.Generic.KeyValuePair<string, object?>(
                        "attachment",
                        FormatAttachment(valueOfType.Attachment)));
                }

                if (setFields.IsListItemSet)
                {
                    fields.Add(new System.Collections.Generic.KeyValuePair<string, object?>(
                        "listItem",
                        FormatListItem(valueOfType.ListItem)));
                }

                if (setFields.IsMentionSet)
                {
                    fields.Add(new System.Collections.Generic.KeyValuePair<string, object?>(
                        "mention",
                        FormatMention(valueOfType.Mention)));
                }

                if (setFields.IsSriReferenceSet)
                {
                    fields.Add(new System.Collections.Generic.KeyValuePair<string, object?>(
                        "sriReference",
                        FormatSriReference(valueOfType.SriReference)));
                }

                // Returns an empty list if no part was assigned.
                return fields;
            }

            // Any non-null value that is not a RichTextInputBlock ends here.
            throw new global::System.ArgumentException(nameof(runtimeValue));
        }

        /// <summary>
        /// All five part helpers share this shape. Null passes through unchanged, so the key
        /// carries an explicit null; a value goes to the matching nested formatter.
        /// </summary>
        private   object?   FormatText(TextInputBlock? input)
        {
            if (input is null)
            {
                return input;
            }
            else
            {
                return
                    _textInputBlockFormatter.Format(input);

            }
        }

        private   object?   FormatAttachment(AttachmentInputBlock? input)
        {
            if (input is null)
            {
                return input;
            }
            else
            {
                return
                    _attachmentInputBlockFormatter.Format(input);

            }
        }

        private   object?   FormatListItem(ListItemInputBlock? input)
        {
            if (input is null)
            {
                return input;
            }
            else
            {
                return
                    _listItemInputBlockFormatter.Format(input);

            }
        }

        private   object?   FormatMention(MentionInputBlock? input)
        {
            if (input is null)
            {
                return input;
            }
            else
            {
                return
                    _mentionInputBlockFormatter.Format(input);

            }
        }

        /// <summary>
        /// The sriReference part goes to the formatter resolved under SriReferenceInputBlock.
        /// </summary>
        private   object?   FormatSriReference(SriReferenceInputBlock? input)
        {
            if (input is null)
            {
                return input;
            }
            else
            {
                return
                    _sriReferenceInputBlockFormatter.Format(input);

            }
        }
    }
}
