/*
 * Turns the JSON result of the license-assigning mutation into three nested objects:
 * LicenseMutationsData, which holds LicenseAssignmentsData, which holds a LicensePoolData with
 * four required counts. BuildData starts at the "licenses" property, and each nested Deserialize
 * method handles one level. Each level rejects a missing or null element, reads "__typename",
 * compares it exactly against the single name it accepts, and only then descends into the next
 * property. All counts pass through Deserialize_NonNullableInt32 and the Int parser resolved once
 * in the constructor. A missing required value, a null or an unexpected type name at any level
 * ends the whole build with an exception instead of a partial result.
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
    public class AssignLicensesBuilder
        : global::StrawberryShake.OperationResultBuilder<IAssignLicensesResult>
    {
        /// <summary>
        /// Leaf parsers are resolved by GraphQL scalar name once, in the constructor, and are then
        /// reused for every response this builder reads.
        /// </summary>
        private readonly ILeafValueParser<string, global::System.Guid> _uUIDParser;
        private readonly ILeafValueParser<string, string> _stringParser;
        private readonly ILeafValueParser<int, int> _intParser;

        public AssignLicensesBuilder(
            IOperationResultDataFactory<IAssignLicensesResult> resultDataFactory,
            ISerializerResolver serializerResolver)
        {
            // The factory is checked first, so a null factory throws ArgumentNullException before
            // any parser lookup runs. A scalar the resolver cannot supply throws ArgumentException
            // here, at construction, rather than when the first response is read.
            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID") ?? throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, string>("String") ?? throw new global::System.ArgumentException("No serializer for type `String` found.");
            _intParser = serializerResolver.GetLeafValueParser<int, int>("Int") ?? throw new global::System.ArgumentException("No serializer for type `Int` found.");
        }

        /// <summary>
        /// Exposed to the base class through this override; it is assigned only in the constructor
        /// and cannot be null afterwards.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataFactory<IAssignLicensesResult> ResultDataFactory { get; }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
        {
            // If "licenses" is absent, the call below throws ArgumentNullException, so no
            // AssignLicensesResultInfo is ever built around an empty licenses value.
            return new global::Ixdalor.GraphQL.State.AssignLicensesResultInfo(
                Deserialize_NonNullableIAssignLicenses_Licenses(
                    obj.GetPropertyOrNull("licenses")));
        }

        private global::Ixdalor.GraphQL.State.LicenseMutationsData Deserialize_NonNullableIAssignLicenses_Licenses(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            // A JSON null throws ArgumentNullException. A non-null element with no "__typename"
            // property throws KeyNotFoundException from GetProperty.
            string? __typename = ((global::System.Text.Json.JsonElement)obj!).ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new global::System.ArgumentNullException() : ((global::System.Text.Json.JsonElement)obj!).GetProperty("__typename").GetString();

            // The match is ordinal and case-sensitive, so "licenseMutations" falls through to
            // NotSupportedException. Because of "== true", a JSON null type name also ends there.
            if (__typename?.Equals("LicenseMutations", global::System.StringComparison.Ordinal) == true)
            {
                // Only the sixth constructor slot is filled, from "assign", and its position
                // decides which LicenseMutationsData field receives it. The four slots between
                // __typename and it are passed default.
                return new global::Ixdalor.GraphQL.State.LicenseMutationsData(__typename, default, default, default, default, Deserialize_NonNullableIAssignLicenses_Licenses_Assign(obj.GetPropertyOrNull("assign")));
            }

            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.LicenseAssignmentsData Deserialize_NonNullableIAssignLicenses_Licenses_Assign(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typename = ((global::System.Text.Json.JsonElement)obj!).ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new global::System.ArgumentNullException() : ((global::System.Text.Json.JsonElement)obj!).GetProperty("__typename").GetString();

            // The assignments level accepts only "LicenseAssignments". Its "pool" is required, so
            // a missing pool throws instead of yielding assignments without a pool.
            if (__typename?.Equals("LicenseAssignments", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.LicenseAssignmentsData(
                     /* __typename (Nullable = false, Type = ENTITY_NAME!) */ __typename,
                     /* pool (Nullable = false, Type = LicensePool!) */ Deserialize_NonNullableIAssignLicenses_Licenses_Assign_Pool(obj.GetPropertyOrNull("pool")));
            }

            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.LicensePoolData Deserialize_NonNullableIAssignLicenses_Licenses_Assign_Pool(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typename = ((global::System.Text.Json.JsonElement)obj!).ValueKind == global::System.Text.Json.JsonValueKind.Null ? throw new global::System.ArgumentNullException() : ((global::System.Text.Json.JsonElement)obj!).GetProperty("__typename").GetString();

            if (__typename?.Equals("LicensePool", global::System.StringComparison.Ordinal) == true)
            {
                // Example:
                // {"__typename":"LicensePool","quantity":10,"assigned":6,"invited":1,"unassigned":3}
                // becomes LicensePoolData("LicensePool", 10, 6, 1, 3, default, default). The four
                // counts are copied as read and are not checked against each other.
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
        /// Both a missing property and a JSON null throw ArgumentNullException. A string such as
        /// "10" throws InvalidOperationException from GetInt32. A number outside Int32, such as
        /// 3000000000, or with a fraction, such as 2.5, throws FormatException.
        /// </summary>
        private int Deserialize_NonNullableInt32(global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null) throw new global::System.ArgumentNullException();
            if (((global::System.Text.Json.JsonElement)obj!).ValueKind == global::System.Text.Json.JsonValueKind.Null) { throw new global::System.ArgumentNullException(); }
            // The raw Int32 goes through the parser registered for "Int", so that parser has the
            // last word on the stored value.
            return _intParser.Parse(((global::System.Text.Json.JsonElement)obj!).GetInt32());
        }
    }
}
