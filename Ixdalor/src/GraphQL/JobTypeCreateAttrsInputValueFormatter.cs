/*
 * Serializes a JobTypeCreateAttrs into a name-value list for the JobTypeCreateAttrs GraphQL input.
 * Each present part is handed to the formatter resolved for its own input type, and Initialize
 * must run before Format so that those three formatters exist. Only parts whose
 * IJobTypeCreateAttrsInfo flag is raised appear in the output. All three parts are optional, so a
 * null part becomes an explicit null value instead of an error.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using global::System.Threading.Tasks;
using StrawberryShake;
using StrawberryShake.Serialization;
using Ixdalor.GraphQL.State;
namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class JobTypeCreateAttrsInputValueFormatter : global::StrawberryShake.Serialization.IInputObjectFormatter
    {
        /// <summary>
        /// Resolved by GraphQL input type name in Initialize; they stay null until then.
        /// </summary>
        private global::StrawberryShake.Serialization.IInputValueFormatter _downloadCreateAttrsFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _uploadCreateAttrsFormatter = default!;
        private global::StrawberryShake.Serialization.IInputValueFormatter _transferCreateAttrsFormatter = default!;

        /// <inheritdoc />
        public string TypeName { get; } = "JobTypeCreateAttrs";

        /// <inheritdoc />
        public void Initialize(global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _downloadCreateAttrsFormatter = serializerResolver.GetInputValueFormatter("DownloadCreateAttrs");
            _uploadCreateAttrsFormatter = serializerResolver.GetInputValueFormatter("UploadCreateAttrs");
            _transferCreateAttrsFormatter = serializerResolver.GetInputValueFormatter("TransferCreateAttrs");

        }

        /// <inheritdoc />
        /// <exception cref="global::System.ArgumentException">
        ///     The input value is neither a <see cref="JobTypeCreateAttrs"/>
        ///     value nor an <see cref="global::Ixdalor.GraphQL.State.IJobTypeCreateAttrsInfo"/>.
        /// </exception>
        public object? Format(object? runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null;
            }

            // Both patterns must match, so any object that is not a JobTypeCreateAttrs throws
            // ArgumentException. The interface binding gives access to the explicitly implemented
            // flags.
            if (runtimeValue is not JobTypeCreateAttrs runtimeEntity ||
                runtimeValue is not global::Ixdalor.GraphQL.State.IJobTypeCreateAttrsInfo stateInfo)
            {
                throw new global::System.ArgumentException("runtimeValue");
            }

            var map = new
  global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, object>>();

            // Keys follow the fixed order download, upload, transfer. With only Upload assigned,
            // the result is a single pair ("upload", ...), and with nothing assigned it is an
            // empty list.
            if (stateInfo.IsDownloadSet)
            {
                map.Add(new global::System.Collections.Generic.KeyValuePair<string, object>("download",
                    FormatDownload(runtimeEntity.Download)));
            }
            if (stateInfo.IsUploadSet)
            {
                map.Add(new global::System.Collections.Generic.KeyValuePair<string, object>("upload",
                    FormatUpload(runtimeEntity.Upload)));
            }
            if (stateInfo.IsTransferSet)
            {
                map.Add(new global::System.Collections.Generic.KeyValuePair<string, object>("transfer",
                    FormatTransfer(runtimeEntity.Transfer)));
            }

            return map;
        }

        /// <summary>
        /// Returns null unchanged, so the pair carries an explicit null. A non-null part is
        /// formatted by the nested formatter, and that result is stored as the pair's value.
        /// </summary>
        private object? FormatDownload(global::Ixdalor.GraphQL.DownloadCreateAttrs? input)
        {
            if (input is null)
            {
                return input;
            }

            return _downloadCreateAttrsFormatter.Format(input);
        }

        private object? FormatUpload(global::Ixdalor.GraphQL.UploadCreateAttrs? input)
        {
            if (input is null)
            {
                return input;
            }

            return _uploadCreateAttrsFormatter.Format(input);
        }

        private object? FormatTransfer(global::Ixdalor.GraphQL.TransferCreateAttrs? input)
        {
            if (input is null)
            {
                return input;
            }

            return _transferCreateAttrsFormatter.Format(input);
        }

    }
}
