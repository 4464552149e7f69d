/*
 * Turns a DownloadCreateAttrs object into the key-value list that StrawberryShake sends as a
 * DownloadCreateAttrs GraphQL input object. Initialize must run first, because it resolves the
 * UUID formatter that FormatSourceAgentId uses. Format then reads the IDownloadCreateAttrsInfo
 * flag to decide whether sourceAgentId appears at all.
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
    public class DownloadCreateAttrsInputValueFormatter : global::StrawberryShake.Serialization.IInputObjectFormatter
    {
        private global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter = default!;

        /// <inheritdoc />
        public string TypeName { get; } = "DownloadCreateAttrs";

        /// <inheritdoc />
        public void Initialize(global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // The formatter is looked up by its GraphQL scalar name. Until this runs the field is
            // null, so formatting an object with sourceAgentId set would throw
            // NullReferenceException.
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");

        }

        /// <inheritdoc />
        /// <exception cref="global::System.ArgumentException">
        ///     The input value is neither a <see cref="DownloadCreateAttrs"/>
        ///     value nor an <see cref="global::Ixdalor.GraphQL.State.IDownloadCreateAttrsInfo"/>.
        /// </exception>
        public object? Format(object? runtimeValue)
        {
            if (runtimeValue is null)
            {
                return null;
            }

            if (runtimeValue is not DownloadCreateAttrs runtimeEntity ||
                runtimeValue is not global::Ixdalor.GraphQL.State.IDownloadCreateAttrsInfo stateInfo)
            {
                throw new global::System.ArgumentException("runtimeValue");
            }

            var map = new
  global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<string, object>>();

            // An unassigned sourceAgentId is left out of the list entirely, so the server sees the
            // field as absent rather than as a value. With nothing assigned, the result is an
            // empty list.
            if (stateInfo.IsSourceAgentIdSet)
            {
                map.Add(new global::System.Collections.Generic.KeyValuePair<string, object>("sourceAgentId",
                    FormatSourceAgentId(runtimeEntity.SourceAgentId)));
            }

            return map;
        }

        /// <summary>
        /// The Guid is handed unchanged to the UUID formatter, and whatever that formatter returns
        /// becomes the pair's value.
        /// </summary>
        private object FormatSourceAgentId(global::System.Guid input)
        {
            return _uUIDFormatter.Format(input);
        }

    }
}
