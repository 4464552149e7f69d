using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using StrawberryShake;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// The <c>AgentType</c> value serializer.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class AgentTypeSerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::Ixdalor.GraphQL.AgentType>
    {
        /// <summary>
        /// Gets the name of the runtime type that is formatted by this input value formatter.
        /// </summary>
        public string TypeName => "AgentType";

        /// <summary>
        /// Parses the literal representation of a GraphQL value to
        /// a .net representation.
        /// </summary>
        /// <param name="serializedValue">
        /// The literal representation of a GraphQL value.
        /// </param>
        /// <returns>
        /// Returns the .net representation of a GraphQL value.
        /// </returns>
        public AgentType Parse(global::System.String serializedValue)
            => serializedValue switch
            {
                "DESKTOP" => global::Ixdalor.GraphQL.AgentType.Desktop,
                "MOBILE" => global::Ixdalor.GraphQL.AgentType.Mobile,
                _ => throw new global::StrawberryShake.GraphQLClientException(
                    $"String value '{serializedValue}' can't be converted to enum AgentType"),
            };

        /// <summary>
        /// Formats the .net value to its GraphQL literal representation.
        /// </summary>
        /// <param name="runtimeValue">
        /// The .net representation of a GraphQL value.
        /// </param>
        /// <returns>
        /// Returns the GraphQL literal representation of the .net value.
        /// </returns>
        public object Format(object runtimeValue)
        {
            // Only AgentType values are formatted; null and other types fall through and throw.
            if (runtimeValue is global::Ixdalor.GraphQL.AgentType v)
            {
                // Two-way mapping with Parse: every name listed there must appear here so values
                // survive a round trip.
                return v switch
                {
                    global::Ixdalor.GraphQL.AgentType.Desktop => "DESKTOP",
                    global::Ixdalor.GraphQL.AgentType.Mobile => "MOBILE",
                    _ => throw new global::StrawberryShake.GraphQLClientException(
                        $"Enum AgentType value '{runtimeValue}' can't be converted to string"),
                };
            }
            
            // No fallback string is produced; a value that cannot be mapped always raises
            // GraphQLClientException.
            throw new global::StrawberryShake.GraphQLClientException(
                $"Enum AgentType value '{runtimeValue}' can't be converted to string");
        }
    }
}
