/*
 * Reads the JSON result of the license-unassigning mutation into LicenseMutationsData, whose
 * unassigned entry is a LicensePoolData with four required counts. BuildData starts at "licenses",
 * and the pool object sits directly under "unassign". Each of the two nested methods rejects a
 * missing or null object, then accepts it only when "__typename" matches one exact name. The
 * counts are read through Deserialize_NonNullableInt32 and the Int parser. Any gap, null or
 * unexpected type name ends the build with an exception.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using global::StrawberryShake;
using global::StrawberryShake.Serialization;
using global::StrawberryShake.Json;
using IValueSerializerCollection = global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.Serialization.IValueSerializer>;

#nullable enable
#nullable enable

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class UnassignLicenseBuilder
        : global::StrawberryShake.OperationResultBuilder<IUnassignLicenseResult>
    {
        /// <summary>
        /// Resolved by scalar name once in the constructor and reused for every response.
        /// </summary>
        private readonly ILeafValueParser<string, global::System.Guid> _uUIDParser;
        private readonly ILeafValueParser<int, int> _intParser;

        public UnassignLicenseBuilder(
            IOperationResultDataFactory<IUnassignLicenseResult> resultDataFactory,
            ISerializerResolver serializerResolver)
        {
            // A null factory throws ArgumentNullException, and a scalar without a registered
            // parser throws ArgumentException, both before any response is read.
            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID") ?? throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _intParser = serializerResolver.GetLeafValueParser<int, int>("Int") ?? throw new global::System.ArgumentException("No serializer for type `Int` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<IUnassignLicenseResult> ResultDataFactory { get; }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
        {
            // A missing "licenses" property throws ArgumentNullException from the call below.
            return new global::Ixdalor.GraphQL.State.UnassignLicenseResultInfo(
                Deserialize_NonNullableIUnassignLicense_Licenses(
                    obj.GetPropertyOrNull("licenses")));
        }

        private global::Ixdalor.GraphQL.State.LicenseMutationsData Deserialize_NonNullableIUnassignLicense_Licenses(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            // JSON null throws ArgumentNullException. A missing "__typename" throws
            // KeyNotFoundException from GetProperty.
            string? __typename = ((global::System.Text.Json.JsonElement)obj!).ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new global::System.ArgumentNullException() : ((global::System.Text.Json.JsonElement)obj!).GetProperty("__typename").GetString();

            if (__typename?.Equals("LicenseMutations", global::System.StringComparison.Ordinal) == true)
            {
                // "unassign" fills the fourth constructor slot. The slot position selects the
                // LicenseMutationsData field, and the other four slots after __typename are passed
                // default.
                return new global::Ixdalor.GraphQL.State.LicenseMutationsData(__typename, default, default, Deserialize_NonNullableIUnassignLicense_Licenses_Unassign(obj.GetPropertyOrNull("unassign")), default, default);
            }

            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.LicensePoolData Deserialize_NonNullableIUnassignLicense_Licenses_Unassign(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typename = ((global::System.Text.Json.JsonElement)obj!).ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new global::System.ArgumentNullException() : ((global::System.Text.Json.JsonElement)obj!).GetProperty("__typename").GetString();

            // An exact, case-sensitive "LicensePool" is required; any other or null name throws
            // NotSupportedException.
            if (__typename?.Equals("LicensePool", global::System.StringComparison.Ordinal) == true)
            {
                // Example: quantity 8, assigned 3, invited 0, unassigned 5 become
                // LicensePoolData("LicensePool", 8, 3, 0, 5, default, default). A zero count is
                // valid, but a missing or null count throws.
                return new global::Ixdalor.GraphQL.State.LicensePoolData(
                     /* __typename (Nullable = false, Type = ENTITY_NAME!) */ __typename,
                     /* quantity (Nullable = false, Type = Int!) */ Deserialize_NonNullableInt32(obj.GetPropertyOrNull("quantity")),
                     /* assigned (Nullable = false, Type = Int!) */ Deserialize_NonNullableInt32(obj.GetPropertyOrNull("assigned")),
                     /* invited (Nullable = false, Type = Int!) */ Deserialize_NonNullableInt32(obj.GetPropertyOrNull("invited")),
                     /* unassigned (Nullable = false, Type = Int!) */ Deserialize_NonNullableInt32(obj.GetPropertyOrNull("unassigned")),
                     default,
                     default);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Missing or null throws ArgumentNullException. A non-number throws
        /// InvalidOperationException, and a number outside Int32 throws FormatException from
        /// GetInt32.
        /// </summary>
        private int Deserialize_NonNullableInt32(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null) throw new global::System.ArgumentNullException();
            if (((global::System.Text.Json.JsonElement)obj!).ValueKind == global::System.Text.Json.JsonValueKind.Null) { throw new global::System.ArgumentNullException(); }
            return _intParser.Parse(((global::System.Text.Json.JsonElement)obj!).GetInt32());
        }
    }
}
