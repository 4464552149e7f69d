/*
 * Reads the data object of a retry-job mutation response into a RetryJobResultInfo. The "jobs"
 * object must be a JobMutations whose "retry" field is a Job, and only that job's id and status
 * are read. BuildData starts the chain. Each nested reader checks __typename ordinally and throws
 * on missing, null or unexpected values. Scalars go through the UUID and JobStatus parsers
 * resolved in the constructor.
 */
using System.Runtime.CompilerServices;
using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;
using StrawberryShake.Transport;
using StrawberryShake.Serialization;
using StrawberryShake.Json;
using System.Text.Json;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Builder for IRetryJobResult. It needs only two parsers because the response yields only a
    /// job id and a status.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class RetryJobBuilder
        : global::StrawberryShake.OperationResultBuilder<
            IRetryJobResult>
    {
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            string,
            JobStatus> _jobStatusParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            string,
            global::System.Guid> _uUIDParser;

        /// <summary>
        /// A null factory throws ArgumentNullException. A resolver with nothing registered for
        /// "JobStatus" or "UUID" throws ArgumentException before any response is read.
        /// </summary>
        public RetryJobBuilder(
            global::StrawberryShake.IOperationResultDataFactory<
                IRetryJobResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory ??
                throw new global::System.ArgumentNullException(
                    nameof(resultDataFactory));
            _jobStatusParser = serializerResolver
                    .GetLeafValueParser<
                        string,
                        JobStatus>(
                        "JobStatus") ??
                    throw new global::System.ArgumentException(
                        "No serializer for type `JobStatus` found.");
            _uUIDParser = serializerResolver
                    .GetLeafValueParser<
                        string,
                        global::System.Guid>(
                        "UUID") ??
                    throw new global::System.ArgumentException(
                        "No serializer for type `UUID` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<IRetryJobResult>
            ResultDataFactory { get; }

        /// <summary>
        /// Only the "jobs" property of the data object is read.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(
            global::System.Text.Json.JsonElement obj)
        {
            var resultDataInfo = new RetryJobResultInfo(
                Deserialize_NonNullableIRetryJob_Jobs(obj.GetPropertyOrNull("jobs")));
            return resultDataInfo;
        }

        /// <summary>
        /// "jobs" must be a non-null object whose __typename is exactly "JobMutations". Its retry
        /// field fills one slot, and the other arguments are null.
        /// </summary>
        private global::Ixdalor.GraphQL.State.JobMutationsData Deserialize_NonNullableIRetryJob_Jobs(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? typeName;
            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                // GetProperty throws KeyNotFoundException when __typename is missing.
                typeName =
                    obj.Value.GetProperty(
                        "__typename").GetString();
            }

            if (typeName?.Equals(
                    "JobMutations",
                    global::System.StringComparison.Ordinal) == true)
            {
                var runtimeType = typeName;

                var retry = Deserialize_NonNullableIRetryJob_Jobs_Retry(obj.GetPropertyOrNull("retry"));

                return new global::Ixdalor.GraphQL.State.JobMutationsData(
                    runtimeType,
                    null,
                    null,
                    retry);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// __typename must be "Job". id is read before status, so when both are missing the id
        /// error is the one raised.
        /// </summary>
        private global::Ixdalor.GraphQL.State.JobData Deserialize_NonNullableIRetryJob_Jobs_Retry(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? typeName;
            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                typeName =
                    obj.Value.GetProperty(
                        "__typename").GetString();
            }

            if (typeName?.Equals(
                    "Job",
                    global::System.StringComparison.Ordinal) == true)
            {
                var runtimeType = typeName;

                var id = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"));

                var status = Deserialize_NonNullableJobStatus(obj.GetPropertyOrNull("status"));

                // Apart from runtimeType, id and status, every positional argument is null or
                // default.
                return new global::Ixdalor.GraphQL.State.JobData(
                    runtimeType,
                    id,
                    status,
                    default(long?),
                    null,
                    null,
                    default(global::Ixdalor.GraphQL.JobType?),
                    default(bool?),
                    null,
                    null,
                    default(int?),
                    default(global::System.Guid?),
                    null,
                    null,
                    null,
                    null,
                    null);
            }

            // Any other type name ends here; case must match exactly.
            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required Guid: the raw string goes to the UUID parser. A JSON number or boolean makes
        /// GetString throw InvalidOperationException first.
        /// </summary>
        private global::System.Guid Deserialize_NonNullableGuid(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _uUIDParser.Parse(
                obj.Value.GetString());
        }

        /// <summary>
        /// Required enum: the JobStatus parser maps the string to the .NET value, and a missing or
        /// null value throws ArgumentNullException.
        /// </summary>
        private global::Ixdalor.GraphQL.JobStatus Deserialize_NonNullableJobStatus(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _jobStatusParser.Parse(
                obj.Value.GetString());
        }
    }
}
