/*
 * Converts an AttachmentInputBlock into a list of GraphQL input fields. It includes id, filename,
 * filetype, sizeBytes and s3Key only when the caller marked them set through
 * IAttachmentInputBlockInfo. Initialize resolves three scalar formatters (UUID, String, Long) that
 * the per-field helpers reuse, so it must be called before Format. String fields that were
 * assigned null are rejected rather than sent.
 */
using StrawberryShake.Serialization;
using System;
using System.Collections.Generic;
namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class AttachmentInputBlockInputValueFormatter
        : global::StrawberryShake.Serialization.IInputObjectFormatter
    {
        /// <summary>
        /// These three stay null until Initialize runs. _stringFormatter serves filename, filetype
        /// and s3Key alike.
        /// </summary>
        private global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _stringFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _longFormatter = default!;

        /// <inheritdoc />
        public string TypeName => "AttachmentInputBlock";

        public void Initialize(
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _uUIDFormatter =
                serializerResolver.GetInputValueFormatter("UUID");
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

            // The set flags come from the same object seen through its info interface, so an unset
            // field is left out entirely instead of being sent with a default value.
            if (runtimeValue is AttachmentInputBlock valueOfType &&
                runtimeValue is global::Ixdalor.GraphQL.State.IAttachmentInputBlockInfo setFields)
            {
                var fields = new global::System.Collections.Generic.List<
                    global::System.Collections.Generic.KeyValuePair<string, object?>>();

                // FormatId takes a non-nullable Guid, so an assigned id is always sent as a value,
                // never as null.
                if (setFields.IsIdSet)
                {
                    fields.Add(new System.Collections.Generic.KeyValuePair<string, object?>(
                        "id",
                        FormatId(valueOfType.Id)));
                }

                if (setFields.IsFilenameSet)
                {
                    fields.Add(new System.Collections.Generic.KeyValuePair<string, object?>(
                        "filename",
                        FormatFilename(valueOfType.Filename)));
                }

                if (setFields.IsFiletypeSet)
                {
                    fields.Add(new System.Collections.Generic.KeyValuePair<string, object?>(
                        "filetype",
                        FormatFiletype(valueOfType.Filetype)));
                }

                // FormatSizeBytes takes a long, so a set size is always sent as a number and
                // cannot be null.
                if (setFields.IsSizeBytesSet)
                {
                    fields.Add(new System.Collections.Generic.KeyValuePair<string, object?>(
                        "sizeBytes",
                        FormatSizeBytes(valueOfType.SizeBytes)));
                }

                if (setFields.IsS3KeySet)
                {
                    fields.Add(new System.Collections.Generic.KeyValuePair<string, object?>(
                        "s3Key",
                        FormatS3Key(valueOfType.S3Key)));
                }

                // Fields appear in this fixed order: id, filename, filetype, sizeBytes, s3Key. An
                // object with nothing set yields an empty list.
                return fields;
            }

            // Reached only for a non-null value that is not an AttachmentInputBlock.
            throw new global::System.ArgumentException(nameof(runtimeValue));
        }

        private   object?   FormatId(global::System.Guid input)
        {
            return
                _uUIDFormatter.Format(input);
        }

        /// <summary>
        /// Filename is required once set. A null here throws ArgumentNullException and aborts the
        /// whole Format call, so no partial list is returned.
        /// </summary>
        private   object?   FormatFilename(string? input)
        {
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }
            return
                _stringFormatter.Format(input);
        }

        private   object?   FormatFiletype(string? input)
        {
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }
            return
                _stringFormatter.Format(input);
        }

        private   object?   FormatSizeBytes(long input)
        {
            return
                _longFormatter.Format(input);
        }

        /// <summary>
        /// Same rule as filename and filetype: an assigned null s3Key throws instead of being sent.
        /// </summary>
        private   object?   FormatS3Key(string? input)
        {
            if (input is null)
            {
                throw new global::System.ArgumentNullException(nameof(input));
            }
            return
                _stringFormatter.Format(input);
        }
    }
}
