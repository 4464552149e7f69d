/*
 * Converts the JSON data of a job-status query response into a JobStatus_1ResultInfo. BuildData
 * reads the required "job" object (id, status, totalSizeBytes) and an optional "progress" object
 * (bytesCompleted, bytesTotal and optional estRemainingTimeSeconds). Each object's "__typename" is
 * checked, and leaves go through parsers resolved by type name in the constructor. A missing or
 * null required field throws ArgumentNullException, an optional one becomes null, and an unknown
 * "__typename" throws NotSupportedException.
 */
using System;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Json;
using System.CodeDom.Compiler;
using System.Text.Json;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class JobStatusBuilder
        : OperationResultBuilder<IJobStatusResult>
    {
        /// <summary>
        /// Parsers for the scalars and the enum that this response contains; _intParser is used
        /// only for the remaining-time estimate.
        /// </summary>
        private readonly ILeafValueParser<string, global::Ixdalor.GraphQL.JobStatus> _jobStatusParser;
        private readonly ILeafValueParser<string, global::System.Guid> _uUIDParser;
        private readonly ILeafValueParser<long, long> _longParser;
        private readonly ILeafValueParser<int, int> _intParser;

        public JobStatusBuilder(
            IOperationResultDataFactory<IJobStatusResult> resultDataFactory,
            ISerializerResolver serializerResolver)
        {
            // If any lookup returns null, construction fails with ArgumentException naming the
            // missing GraphQL type.
            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            _jobStatusParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.JobStatus>("JobStatus") ?? throw new global::System.ArgumentException("No serializer for type `JobStatus` found.");
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID") ?? throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _longParser = serializerResolver.GetLeafValueParser<long, long>("Long") ?? throw new global::System.ArgumentException("No serializer for type `Long` found.");
            _intParser = serializerResolver.GetLeafValueParser<int, int>("Int") ?? throw new global::System.ArgumentException("No serializer for type `Int` found.");
        }

        protected override IOperationResultDataFactory<IJobStatusResult> ResultDataFactory { get; }

        protected override IOperationResultDataInfo BuildData(JsonElement obj)
        {
            // If "job" is absent or null, the required-job deserializer throws and no result info
            // is built.
            return new global::Ixdalor.GraphQL.State.JobStatus_1ResultInfo
            (
                Deserialize_NonNullableIJobStatus_Job(obj.GetPropertyOrNull("job"))
            );
        }

        private global::Ixdalor.GraphQL.State.JobData Deserialize_NonNullableIJobStatus_Job(JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            // A missing "__typename" makes GetProperty throw KeyNotFoundException, and a value
            // other than "Job" reaches the default branch.
            string? typename_ = obj.Value.GetProperty("__typename").GetString();

            switch(typename_)
            {
                case var _ when typename_?.Equals("Job", StringComparison.Ordinal) == true:
                {
                    string typename = typename_;

                    // Fields are read left to right: id, status, totalSizeBytes, then progress.
                    // The first failure stops construction.
                    return new global::Ixdalor.GraphQL.State.JobData
                    (
                        __typename: typename,
                        id: this.Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                        status: this.Deserialize_NonNullableJobStatus(obj.GetPropertyOrNull("status")),
                        totalSizeBytes: this.Deserialize_NonNullableInt64(obj.GetPropertyOrNull("totalSizeBytes")),
                        progress: this.Deserialize_IJobStatus_Job_Progress(obj.GetPropertyOrNull("progress"))
                    );
                }

                default:
                    throw new System.NotSupportedException();
            }
        }

        private global::System.Guid Deserialize_NonNullableGuid(JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _uUIDParser.Parse(obj.Value.GetString()!);
        }

        private global::Ixdalor.GraphQL.JobStatus Deserialize_NonNullableJobStatus(JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _jobStatusParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Progress may be absent or null and then yields null, but a present object must be typed
        /// "JobProgress".
        /// </summary>
        private global::Ixdalor.GraphQL.State.JobProgressData? Deserialize_IJobStatus_Job_Progress(JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                return null;
            }

            string? typename_ = obj.Value.GetProperty("__typename").GetString();

            switch(typename_)
            {
                case var _ when typename_?.Equals("JobProgress", StringComparison.Ordinal) == true:
                {
                    string typename = typename_;

                    return new global::Ixdalor.GraphQL.State.JobProgressData
                    (
                        __typename: typename,
                        bytesCompleted: this.Deserialize_NonNullableInt64(obj.GetPropertyOrNull("bytesCompleted")),
                        bytesTotal: this.Deserialize_NonNullableInt64(obj.GetPropertyOrNull("bytesTotal")),
                        estRemainingTimeSeconds: this.Deserialize_Int32(obj.GetPropertyOrNull("estRemainingTimeSeconds"))
                    );
                }

                default:
                    throw new System.NotSupportedException();
            }
        }

        private long Deserialize_NonNullableInt64(JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            // GetInt64 throws FormatException when the number has a fraction or exceeds the long
            // range.
            return _longParser.Parse(obj.Value.GetInt64());
        }

        /// <summary>
        /// Returns null for absent or JSON null. Otherwise GetInt32 throws FormatException for a
        /// value such as 3000000000, which is a valid JSON number but exceeds the int range.
        /// </summary>
        private int? Deserialize_Int32(JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                return null;
            }

            return _intParser.Parse(obj.Value.GetInt32());
        }
    }
}
