using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class MyJobIdsBuilder
        : global::StrawberryShake.OperationResultBuilder<IMyJobIdsResult>
    {
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            global::System.String,
            global::Ixdalor.GraphQL.JobStatus
        > _jobStatusParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            global::System.String,
            global::System.String
        > _paginationCursorParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            global::System.Int32,
            global::System.Int32
        > _intParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            global::System.String,
            global::System.Guid
        > _uUIDParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            global::System.String,
            global::System.String
        > _naiveDateTimeParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            global::System.Boolean,
            global::System.Boolean
        > _booleanParser;

        public MyJobIdsBuilder(
            global::StrawberryShake.IOperationResultDataFactory<
                global::Ixdalor.GraphQL.IMyJobIdsResult
            > resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver
        )
        {
            ResultDataFactory =
                resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            _jobStatusParser =
                serializerResolver.GetLeafValueParser<
                    global::System.String,
                    global::Ixdalor.GraphQL.JobStatus
                >("JobStatus")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `JobStatus` found."
                );
            _paginationCursorParser =
                serializerResolver.GetLeafValueParser<
                    global::System.String,
                    global::System.String
                >("PaginationCursor")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `PaginationCursor` found."
                );
            _intParser =
                serializerResolver.GetLeafValueParser<global::System.Int32, global::System.Int32>(
                    "Int"
                )
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `Int` found."
                );
            _uUIDParser =
                serializerResolver.GetLeafValueParser<global::System.String, global::System.Guid>(
                    "UUID"
                )
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `UUID` found."
                );
            _naiveDateTimeParser =
                serializerResolver.GetLeafValueParser<
                    global::System.String,
                    global::System.String
                >("NaiveDateTime")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `NaiveDateTime` found."
                );
            _booleanParser =
                serializerResolver.GetLeafValueParser<
                    global::System.Boolean,
                    global::System.Boolean
                >("Boolean")
                ?? throw new global::System.ArgumentException(
                    "No serializer for type `Boolean` found."
                );
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<
            global::Ixdalor.GraphQL.IMyJobIdsResult
        > ResultDataFactory { get; }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(
            global::System.Text.Json.JsonElement obj
        )
        {
            return new global::Ixdalor.GraphQL.State.MyJobIdsResultInfo(
                Deserialize_NonNullableIMyJobIds_Me(obj.GetPropertyOrNull("me"))
            );
        }

        private global::Ixdalor.GraphQL.State.UserData Deserialize_NonNullableIMyJobIds_Me(
            global::System.Text.Json.JsonElement? obj
        )
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String __typename;
            global::System.Text.Json.JsonElement jsonElement = obj.Value;
            if (jsonElement.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            __typename = jsonElement.GetProperty("__typename").GetString();
            if (__typename?.Equals("User", global::System.StringComparison.Ordinal) == true)
            {
                global::Ixdalor.GraphQL.State.JobConnectionData jobs = Deserialize_NonNullableIMyJobIds_Me_Jobs(
                    obj.GetPropertyOrNull("jobs")
                );
                return new global::Ixdalor.GraphQL.State.UserData(
                    __typename,
                    default,
                    default,
                    default,
                    default,
                    default,
                    default,
                    jobs,
                    default,
                    default,
                    default,
                    default
                );
            }

            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.JobConnectionData Deserialize_NonNullableIMyJobIds_Me_Jobs(
            global::System.Text.Json.JsonElement? obj
        )
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String __typename;
            global::System.Text.Json.JsonElement jsonElement = obj.Value;
            if (jsonElement.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            __typename = jsonElement.GetProperty("__typename").GetString();
            if (__typename?.Equals("JobConnection", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.JobConnectionData(
                    __typename,
                    Deserialize_NonNullableIMyJobIds_Me_Jobs_EdgesNonNullableArray(
                        obj.GetPropertyOrNull("edges")
                    ),
                    Deserialize_NonNullableIMyJobIds_Me_Jobs_PageInfo(
                        obj.GetPropertyOrNull("pageInfo")
                    )
                );
            }

            throw new global::System.NotSupportedException();
        }

        private global::System.Collections.Generic.IReadOnlyList<
            global::Ixdalor.GraphQL.State.JobData
        > Deserialize_NonNullableIMyJobIds_Me_Jobs_EdgesNonNullableArray(
            global::System.Text.Json.JsonElement? obj
        )
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.JobData>();
            foreach (global::System.Text.Json.JsonElement elm in obj.Value.EnumerateArray())
            {
                list.Add(
                    Deserialize_NonNullableIMyJobIds_Me_Jobs_Edges(elm)
                );
            }

            return list;
        }

        private global::Ixdalor.GraphQL.State.JobData Deserialize_NonNullableIMyJobIds_Me_Jobs_Edges(
            global::System.Text.Json.JsonElement? obj
        )
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String __typename;
            global::System.Text.Json.JsonElement jsonElement = obj.Value;
            if (jsonElement.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            __typename = jsonElement.GetProperty("__typename").GetString();
            if (__typename?.Equals("Job", global::System.StringComparison.Ordinal) == true)
            {
                global::System.Guid id = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"));
                global::Ixdalor.GraphQL.JobStatus status = Deserialize_NonNullableJobStatus(
                    obj.GetPropertyOrNull("status")
                );
                global::System.String insertedAt = Deserialize_NonNullableString(
                    obj.GetPropertyOrNull("insertedAt")
                );
                return new global::Ixdalor.GraphQL.State.JobData(
                    __typename,
                    id,
                    status,
                    default,
                    default,
                    default,
                    default,
                    default,
                    insertedAt,
                    default,
                    default,
                    default,
                    default,
                    default,
                    default,
                    default,
                    default
                );
            }

            throw new global::System.NotSupportedException();
        }

        private global::System.Guid Deserialize_NonNullableGuid(
            global::System.Text.Json.JsonElement? obj
        )
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _uUIDParser.Parse(obj.Value.GetString()!);
        }

        private global::Ixdalor.GraphQL.JobStatus Deserialize_NonNullableJobStatus(
            global::System.Text.Json.JsonElement? obj
        )
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _jobStatusParser.Parse(obj.Value.GetString()!);
        }

        private global::System.String Deserialize_NonNullableString(
            global::System.Text.Json.JsonElement? obj
        )
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _naiveDateTimeParser.Parse(obj.Value.GetString()!);
        }

        private global::Ixdalor.GraphQL.State.PageInfoData Deserialize_NonNullableIMyJobIds_Me_Jobs_PageInfo(
            global::System.Text.Json.JsonElement? obj
        )
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.String __typename;
            global::System.Text.Json.JsonElement jsonElement = obj.Value;
            if (jsonElement.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            __typename = jsonElement.GetProperty("__typename").GetString();
            if (__typename?.Equals("PageInfo", global::System.StringComparison.Ordinal) == true)
            {
                global::System.String endCursor = Deserialize_String(
                    obj.GetPropertyOrNull("endCursor")
                );
                global::System.Boolean hasNextPage = Deserialize_NonNullableBoolean(
                    obj.GetPropertyOrNull("hasNextPage")
                );
                return new global::Ixdalor.GraphQL.State.PageInfoData(
                    __typename,
                    new global::System.Nullable<global::System.Boolean>(hasNextPage),
                    endCursor
                );
            }

            throw new global::System.NotSupportedException();
        }

        private global::System.String? Deserialize_String(
            global::System.Text.Json.JsonElement? obj
        )
        {
            if (!obj.HasValue)
            {
                return null;
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            return _paginationCursorParser.Parse(obj.Value.GetString()!);
        }

        private global::System.Boolean Deserialize_NonNullableBoolean(
            global::System.Text.Json.JsonElement? obj
        )
        {
            if (!obj.HasValue)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _booleanParser.Parse(obj.Value.GetBoolean());
        }
    }
}
