using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using StrawberryShake;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// The <c>FolderEntryStatus</c> value serializer.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class FolderEntryStatusSerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::Ixdalor.GraphQL.FolderEntryStatus>
    {
        /// <summary>
        /// Gets the name of the runtime type that is formatted by this input value formatter.
        /// </summary>
        public string TypeName => "FolderEntryStatus";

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
        public FolderEntryStatus Parse(global::System.String serializedValue)
            => serializedValue switch
            {
                "SUCCESS" => global::Ixdalor.GraphQL.FolderEntryStatus.Success,
                "UNAVAILABLE" => global::Ixdalor.GraphQL.FolderEntryStatus.Unavailable,
                "AGENT_OFFLINE" => global::Ixdalor.GraphQL.FolderEntryStatus.AgentOffline,
                "FORBIDDEN" => global::Ixdalor.GraphQL.FolderEntryStatus.Forbidden,
                "PATH_NOT_FOUND" => global::Ixdalor.GraphQL.FolderEntryStatus.PathNotFound,
                _ => throw new global::StrawberryShake.GraphQLClientException(
                    $"String value '{serializedValue}' can't be converted to enum FolderEntryStatus"),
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
            // Anything that is not a FolderEntryStatus, including null, falls through to the
            // exception below.
            if (runtimeValue is global::Ixdalor.GraphQL.FolderEntryStatus v)
            {
                // Must mirror Parse exactly; a new enum member added without a case here hits the
                // default arm and throws.
                return v switch
                {
                    global::Ixdalor.GraphQL.FolderEntryStatus.Success => "SUCCESS",
                    global::Ixdalor.GraphQL.FolderEntryStatus.Unavailable => "UNAVAILABLE",
                    global::Ixdalor.GraphQL.FolderEntryStatus.AgentOffline => "AGENT_OFFLINE",
                    global::Ixdalor.GraphQL.FolderEntryStatus.Forbidden => "FORBIDDEN",
                    global::Ixdalor.GraphQL.FolderEntryStatus.PathNotFound => "PATH_NOT_FOUND",
                    _ => throw new global::StrawberryShake.GraphQLClientException(
                        $"Enum FolderEntryStatus value '{runtimeValue}' can't be converted to string"),
                };
            }
            
            // Reached for wrong-typed input; error text reuses the enum message even when the
            // value is a different type.
            throw new global::StrawberryShake.GraphQLClientException(
                $"Enum FolderEntryStatus value '{runtimeValue}' can't be converted to string");
        }
    }
}
