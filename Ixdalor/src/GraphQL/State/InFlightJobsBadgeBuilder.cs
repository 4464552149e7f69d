/*
 * Turns the JSON data of the in-flight jobs badge query into an InFlightJobsBadgeResultInfo. It
 * reads "me", then me.jobs, then each element of jobs.edges, and keeps only the id and status of
 * each job. UserData, JobConnectionData and JobData are filled positionally, with null in every
 * slot the query does not select, including the connection's pageInfo. Each object reader checks
 * __typename with an ordinal comparison and throws NotSupportedException on any other value.
 * Required fields throw ArgumentNullException when they are absent or JSON null.
 */
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Json;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class InFlightJobsBadgeBuilder
            : global::StrawberryShake.OperationResultBuilder<IInFlightJobsBadgeResult>
    {
        /// <summary>
        /// Both parsers are looked up by schema type name at construction. A missing one throws
        /// ArgumentException there, so no read ever meets a null parser.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, JobStatus> _jobStatusParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;
        
    
        public InFlightJobsBadgeBuilder(
            global::StrawberryShake.IOperationResultDataFactory<IInFlightJobsBadgeResult> resultDataFactory
            , global::StrawberryShake.Serialization.ISerializerResolver serializerResolver
        )
        {
            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            _jobStatusParser = serializerResolver.GetLeafValueParser<string, JobStatus>("JobStatus") ?? throw new global::System.ArgumentException("No serializer for type `JobStatus` found.");
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID") ?? throw new global::System.ArgumentException("No serializer for type `UUID` found.");
        }
        
        protected override global::StrawberryShake.IOperationResultDataFactory<IInFlightJobsBadgeResult> ResultDataFactory
        {
            get;
        }
        
        /// <summary>
        /// Only "me" is read. If it is absent or null, the whole result fails with
        /// ArgumentNullException.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(JsonElement obj)
        {
            return new InFlightJobsBadgeResultInfo
            (
                Deserialize_NonNullableIInFlightJobsBadge_Me(obj.GetPropertyOrNull("me"))
            );
        }
        
        
        /// <summary>
        /// Only the jobs slot of UserData is filled, and the other ten slots stay null. The order
        /// of the arguments must match the UserData constructor.
        /// </summary>
        private UserData Deserialize_NonNullableIInFlightJobsBadge_Me(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            string? __typename;
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            __typename = obj.Value.GetProperty("__typename").GetString();
            
            if ("User".Equals(__typename, global::System.StringComparison.Ordinal))
            {
                return new UserData
                (
                    "User",
                    null, // FieldType: User, type: UUID!
                    null, // FieldType: User, type: [MediaAccount!]!
                    null, // FieldType: User, type: [UserPreferenceDefault!]!
                    null, // FieldType: User, type: [UserPreference!]!
                    null, // FieldType: User, type: [String!]!
                    null, // FieldType: User, type: UserConfig!
                    Deserialize_NonNullableIInFlightJobsBadge_Me_Jobs(obj.GetPropertyOrNull("jobs")), // FieldType: User, type: JobConnection!
                    null, // FieldType: User, type: [Folder!]!
                    null, // FieldType: User, type: [EntryBundle!]!
                    null, // FieldType: User, type: [Invite!]!
                    null // FieldType: User, type: InviteConnection!
                );
            }
            
            throw new global::System.NotSupportedException();
        }
        
        /// <summary>
        /// Only edges is read from the connection, and the pageInfo slot is passed as null.
        /// </summary>
        private JobConnectionData Deserialize_NonNullableIInFlightJobsBadge_Me_Jobs(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            string? __typename;
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            __typename = obj.Value.GetProperty("__typename").GetString();
            
            if ("JobConnection".Equals(__typename, global::System.StringComparison.Ordinal))
            {
                return new JobConnectionData
                (
                    "JobConnection",
                    Deserialize_NonNullableIInFlightJobsBadge_Me_Jobs_EdgesNonNullableArray(obj.GetPropertyOrNull("edges")), // FieldType: JobConnection, type: [Job!]!
                    null // FieldType: JobConnection, type: PageInfo!
                );
            }
            
            throw new global::System.NotSupportedException();
        }
        
        /// <summary>
        /// Keeps response order. An empty edges array yields an empty list, and a non-array value
        /// makes EnumerateArray throw InvalidOperationException. Each element converts implicitly
        /// to JsonElement?, so only a JSON null element can trip the callee's null checks.
        /// </summary>
        private IReadOnlyList<JobData> Deserialize_NonNullableIInFlightJobsBadge_Me_Jobs_EdgesNonNullableArray(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            List<JobData> items = new List<JobData>();
            foreach (JsonElement element in obj.Value.EnumerateArray())
            {
                items.Add(Deserialize_NonNullableIInFlightJobsBadge_Me_Jobs_Edges(element));
            }
            
            return items;
        }
        
        /// <summary>
        /// A Job object fills its id and status slots, and the remaining fourteen slots are null.
        /// id is read before status, so a bad id is reported first.
        /// </summary>
        private JobData Deserialize_NonNullableIInFlightJobsBadge_Me_Jobs_Edges(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            string? __typename;
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            __typename = obj.Value.GetProperty("__typename").GetString();
            
            if ("Job".Equals(__typename, global::System.StringComparison.Ordinal))
            {
                return new JobData
                (
                    "Job",
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")), // FieldType: Job, type: UUID!
                    Deserialize_NonNullableJobStatus(obj.GetPropertyOrNull("status")), // FieldType: Job, type: JobStatus!
                    null, // FieldType: Job, type: Long
                    null, // FieldType: Job, type: String
                    null, // FieldType: Job, type: String
                    null, // FieldType: Job, type: JobType!
                    null, // FieldType: Job, type: Boolean!
                    null, // FieldType: Job, type: String
                    null, // FieldType: Job, type: String
                    null, // FieldType: Job, type: Int
                    null, // FieldType: Job, type: UUID
                    null, // FieldType: Job, type: Job
                    null, // FieldType: Job, type: [Job!]!
                    null, // FieldType: Job, type: PaginationActions!
                    null, // FieldType: Job, type: JobInput
                    null
                );
            }
            
            throw new global::System.NotSupportedException();
        }
        
        /// <summary>
        /// The UUID arrives as a JSON string and the UUID parser turns it into a Guid. An absent
        /// value or JSON null throws ArgumentNullException, and a non-string value makes GetString
        /// throw InvalidOperationException.
        /// </summary>
        private global::System.Guid Deserialize_NonNullableGuid(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            return _uUIDParser.Parse(obj.Value.GetString()!);
        }
        
        /// <summary>
        /// The status text is mapped to JobStatus by its parser, and how an unknown name is treated
        /// depends on that parser.
        /// </summary>
        private JobStatus Deserialize_NonNullableJobStatus(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            return _jobStatusParser.Parse(obj.Value.GetString()!);
        }
    }
}
