using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using StrawberryShake;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// The <c>CancellationFeedback</c> value serializer.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class CancellationFeedbackSerializer
        : global::StrawberryShake.Serialization.IInputValueFormatter
        , global::StrawberryShake.Serialization.ISerializer
        , global::StrawberryShake.Serialization.ILeafValueParser<global::System.String, global::Ixdalor.GraphQL.CancellationFeedback>
    {
        /// <summary>
        /// Gets the name of the runtime type that is formatted by this input value formatter.
        /// </summary>
        public string TypeName => "CancellationFeedback";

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
        public CancellationFeedback Parse(global::System.String serializedValue)
            => serializedValue switch
            {
                "CUSTOMER_SERVICE" => global::Ixdalor.GraphQL.CancellationFeedback.CustomerService,
                "LOW_QUALITY" => global::Ixdalor.GraphQL.CancellationFeedback.LowQuality,
                "MISSING_FEATURES" => global::Ixdalor.GraphQL.CancellationFeedback.MissingFeatures,
                "SWITCHED_SERVICE" => global::Ixdalor.GraphQL.CancellationFeedback.SwitchedService,
                "TOO_COMPLEX" => global::Ixdalor.GraphQL.CancellationFeedback.TooComplex,
                "TOO_EXPENSIVE" => global::Ixdalor.GraphQL.CancellationFeedback.TooExpensive,
                "UNUSED" => global::Ixdalor.GraphQL.CancellationFeedback.Unused,
                "OTHER" => global::Ixdalor.GraphQL.CancellationFeedback.Other,
                _ => throw new global::StrawberryShake.GraphQLClientException(
                    $"String value '{serializedValue}' can't be converted to enum CancellationFeedback"),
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
            // Accepts only CancellationFeedback values; a boxed integer of a different enum type
            // does not match.
            if (runtimeValue is global::Ixdalor.GraphQL.CancellationFeedback v)
            {
                // Eight cases mirror the eight names in Parse. An undefined numeric value cast to
                // the enum lands in the default arm and throws.
                return v switch
                {
                    global::Ixdalor.GraphQL.CancellationFeedback.CustomerService => "CUSTOMER_SERVICE",
                    global::Ixdalor.GraphQL.CancellationFeedback.LowQuality => "LOW_QUALITY",
                    global::Ixdalor.GraphQL.CancellationFeedback.MissingFeatures => "MISSING_FEATURES",
                    global::Ixdalor.GraphQL.CancellationFeedback.SwitchedService => "SWITCHED_SERVICE",
                    global::Ixdalor.GraphQL.CancellationFeedback.TooComplex => "TOO_COMPLEX",
                    global::Ixdalor.GraphQL.CancellationFeedback.TooExpensive => "TOO_EXPENSIVE",
                    global::Ixdalor.GraphQL.CancellationFeedback.Unused => "UNUSED",
                    global::Ixdalor.GraphQL.CancellationFeedback.Other => "OTHER",
                    _ => throw new global::StrawberryShake.GraphQLClientException(
                        $"Enum CancellationFeedback value '{runtimeValue}' can't be converted to string"),
                };
            }
            
            // Wrong-typed or null input throws here instead of being sent as a raw value.
            throw new global::StrawberryShake.GraphQLClientException(
                $"Enum CancellationFeedback value '{runtimeValue}' can't be converted to string");
        }
    }
}
