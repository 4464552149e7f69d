/*
 * Represents one block of rich text as five optional parts: a text run, an attachment, a list
 * item, a mention and an SriReference block. Each part has a value field and a set flag, and
 * assigning a part raises its flag. RichTextInputBlockInputValueFormatter reads the flags through
 * IRichTextInputBlockInfo to choose which parts are serialized. Nothing here limits how many parts
 * are set at once, so several can be sent together. Equality and hashing compare the parts by
 * value and ignore the flags.
 */
using StrawberryShake;
using System;
using Ixdalor.GraphQL.State;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public  class RichTextInputBlock
        : IEquatable<RichTextInputBlock>
        , IRichTextInputBlockInfo
    {
        /// <summary>
        /// Each part stays null until assigned. A part assigned null still has its flag set and is
        /// sent as an explicit null.
        /// </summary>
        private global::Ixdalor.GraphQL.TextInputBlock? _value_text;
        private bool _set_text;
        private global::Ixdalor.GraphQL.AttachmentInputBlock? _value_attachment;
        private bool _set_attachment;
        private global::Ixdalor.GraphQL.ListItemInputBlock? _value_listItem;
        private bool _set_listItem;
        private global::Ixdalor.GraphQL.MentionInputBlock? _value_mention;
        private bool _set_mention;
        private global::Ixdalor.GraphQL.SriReferenceInputBlock? _value_sriReference;
        private bool _set_sriReference;

        /// <inheritdoc />
        public override bool Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // Only an object of the exact same runtime type can compare equal.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((RichTextInputBlock)obj);
        }

        /// <inheritdoc />
        public virtual bool Equals(RichTextInputBlock? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Each part matches when both sides are null, or when this side is non-null and its
            // Equals accepts the other. Parts are therefore compared with their own types' Equals,
            // such as TextInputBlock.Equals for Text.
            return ((Text is null && other.Text is null) || (Text is not null && Text.Equals(other.Text))) && ((Attachment is null && other.Attachment is null) || (Attachment is not null && Attachment.Equals(other.Attachment))) && ((ListItem is null && other.ListItem is null) || (ListItem is not null && ListItem.Equals(other.ListItem))) && ((Mention is null && other.Mention is null) || (Mention is not null && Mention.Equals(other.Mention))) && ((SriReference is null && other.SriReference is null) || (SriReference is not null && SriReference.Equals(other.SriReference)));
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                var hash = 5;
                // Null parts add nothing; each non-null part XORs in 397 times its hash. For
                // example, a block with only Text set hashes to 5 ^ (397 * Text.GetHashCode()).
                if (Text is not null)
                {
                    hash ^=
                        397 * Text.GetHashCode();
                }

                if (Attachment is not null)
                {
                    hash ^=
                        397 * Attachment.GetHashCode();
                }

                if (ListItem is not null)
                {
                    hash ^=
                        397 * ListItem.GetHashCode();
                }

                if (Mention is not null)
                {
                    hash ^=
                        397 * Mention.GetHashCode();
                }

                if (SriReference is not null)
                {
                    hash ^=
                        397 * SriReference.GetHashCode();
                }
                return hash;
            }
        }

        public global::Ixdalor.GraphQL.TextInputBlock? Text
        {
            get
            {
                return _value_text;
            }
            set
            {
                // Setting Text does not clear the other parts; each setter touches only its own
                // pair of fields.
                _set_text = true;
                _value_text = value;
            }
        }

        /// <summary>
        /// Explicit interface members keep the set flags off the public surface. The formatter
        /// casts to IRichTextInputBlockInfo to read them.
        /// </summary>
        bool IRichTextInputBlockInfo.IsTextSet
            => _set_text;

        public global::Ixdalor.GraphQL.AttachmentInputBlock? Attachment
        {
            get
            {
                return _value_attachment;
            }
            set
            {
                _set_attachment = true;
                _value_attachment = value;
            }
        }

        bool IRichTextInputBlockInfo.IsAttachmentSet
            => _set_attachment;

        public global::Ixdalor.GraphQL.ListItemInputBlock? ListItem
        {
            get
            {
                return _value_listItem;
            }
            set
            {
                _set_listItem = true;
                _value_listItem = value;
            }
        }

        bool IRichTextInputBlockInfo.IsListItemSet
            => _set_listItem;

        public global::Ixdalor.GraphQL.MentionInputBlock? Mention
        {
            get
            {
                return _value_mention;
            }
            set
            {
                _set_mention = true;
                _value_mention = value;
            }
        }

        bool IRichTextInputBlockInfo.IsMentionSet
            => _set_mention;

        public global::Ixdalor.GraphQL.SriReferenceInputBlock? SriReference
        {
            get
            {
                return _value_sriReference;
            }
            set
            {
                _set_sriReference = true;
                _value_sriReference = value;
            }
        }

        bool IRichTextInputBlockInfo.IsSriReferenceSet
            => _set_sriReference;
    }
}
