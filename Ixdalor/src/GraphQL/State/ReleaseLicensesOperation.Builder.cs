/*
 * Reads the JSON result of the license-releasing mutation into LicenseMutationsData, whose
 * released entry is a LicensePoolData holding four required counts. There is no assignments level
 * here: the pool object sits directly under "release", so only two nested methods run before the
 * counts. Each method requires a non-null object whose "__typename" exactly matches one expected
 * name before it reads further. Each count is read by Deserialize_NonNullableInt32 through the Int
 * parser resolved in the constructor. Any missing value, null or unknown type name aborts the
 * build with an exception.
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
    public class ReleaseLicensesBuilder
        : global::StrawberryShake.OperationResultBuilder<IReleaseLicensesResult>
    {
        /// <summary>
        /// Parsers keyed by GraphQL scalar name, resolved once at construction and shared by every
        /// call below.
        /// </summary>
        private readonly ILeafValueParser<string, global::System.Guid> _uUIDParser;
        private readonly ILeafValueParser<string, string> _stringParser;
        private readonly ILeafValueParser<int, int> _intParser;
        private readonly ILeafValueParser<string, global::System.DateTimeOffset> _dateTimeParser;

        public ReleaseLicensesBuilder(
            IOperationResultDataFactory<IReleaseLicensesResult> resultDataFactory,
            ISerializerResolver serializerResolver)
        {
            // A null factory throws ArgumentNullException before any lookup.
            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID") ?? throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, string>("String") ?? throw new global::System.ArgumentException("No serializer for type `String` found.");
            _intParser = serializerResolver.GetLeafValueParser<int, int>("Int") ?? throw new global::System.ArgumentException("No serializer for type `Int` found.");
            // All four lookups must succeed. The first one that returns null throws
            // ArgumentException, and the builder is never created.
            _dateTimeParser = serializerResolver.GetLeafValueParser<string, global::System.DateTimeOffset>("DateTime") ?? throw new global::System.ArgumentException("No serializer for type `DateTime` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<IReleaseLicensesResult> ResultDataFactory { get; }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
        {
            // The "licenses" object is required, so a response without it throws
            // ArgumentNullException from the call below.
            return new global::Ixdalor.GraphQL.State.ReleaseLicensesResultInfo(
                Deserialize_NonNullableIReleaseLicenses_Licenses(
                    obj.GetPropertyOrNull("licenses")));
        }

        private global::Ixdalor.GraphQL.State.LicenseMutationsData Deserialize_NonNullableIReleaseLicenses_Licenses(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            // A JSON null throws ArgumentNullException. An object without "__typename" throws
            // KeyNotFoundException from GetProperty.
            string? __typename = ((global::System.Text.Json.JsonElement)obj!).ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new global::System.ArgumentNullException() : ((global::System.Text.Json.JsonElement)obj!).GetProperty("__typename").GetString();

            if (__typename?.Equals("LicenseMutations", global::System.StringComparison.Ordinal) == true)
            {
                // "release" fills the fifth constructor slot. The slot position selects the
                // LicenseMutationsData field, and the three slots before it and the one after it
                // are passed default.
                return new global::Ixdalor.GraphQL.State.LicenseMutationsData(__typename, default, default, default, Deserialize_NonNullableIReleaseLicenses_Licenses_Release(obj.GetPropertyOrNull("release")), default);
            }

            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.LicensePoolData Deserialize_NonNullableIReleaseLicenses_Licenses_Release(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typename = ((global::System.Text.Json.JsonElement)obj!).ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new global::System.ArgumentNullException() : ((global::System.Text.Json.JsonElement)obj!).GetProperty("__typename").GetString();

            // Only the exact, case-sensitive name "LicensePool" is accepted; any other name, or a
            // null one, throws NotSupportedException.
            if (__typename?.Equals("LicensePool", global::System.StringComparison.Ordinal) == true)
            {
                // Example: quantity 20, assigned 5, invited 2, unassigned 13 become
                // LicensePoolData("LicensePool", 20, 5, 2, 13, default, default). The counts are
                // stored as read, with no cross-check between them.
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
        /// InvalidOperationException. A value outside Int32, such as 3000000000, throws
        /// FormatException from GetInt32 before the parser runs.
        /// </summary>
        private int Deserialize_NonNullableInt32(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null) throw new global::System.ArgumentNullException();
            if (((global::System.Text.Json.JsonElement)obj!).ValueKind == global::System.Text.Json.JsonValueKind.Null) { throw new global::System.ArgumentNullException(); }
            return _intParser.Parse(((global::System.Text.Json.JsonElement)obj!).GetInt32());
        }
    }
}
