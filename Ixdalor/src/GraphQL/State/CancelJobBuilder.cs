using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using IStateMap = System.Collections.Generic.IReadOnlyDictionary<string, object?>;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class CancelJobBuilder
        : OperationResultBuilder<ICancelJobResult>
    {
        private readonly ILeafValueParser<string, global::Ixdalor.GraphQL.JobStatus> _jobStatusParser;
        private readonly ILeafValueParser<string, global::System.Guid> _uUIDParser;

        public CancelJobBuilder(
            IOperationResultDataFactory<ICancelJobResult> resultDataFactory,
            ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory
                ?? throw new ArgumentNullException(nameof(resultDataFactory));
            _jobStatusParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.JobStatus>("JobStatus")
                ?? throw new ArgumentException("No serializer for type `JobStatus` found.");
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID")
                ?? throw new ArgumentException("No serializer for type `UUID` found.");
        }

        protected override IOperationResultDataFactory<ICancelJobResult> ResultDataFactory
        {
            get;
        }

        protected override IOperationResultDataInfo BuildData(JsonElement obj)
        {
            return new CancelJobResultInfo
            (
                Deserialize_NonNullableICancelJob_Jobs(
                    obj.GetPropertyOrNull("jobs")
                )
            );
        }

        private JobMutationsData Deserialize_NonNullableICancelJob_Jobs(JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            string __typename;
            __typename = obj.Value.GetProperty("__typename").GetString();
            if (__typename?.Equals("JobMutations", StringComparison.Ordinal) == true)
            {
                return new JobMutationsData
                (
                    __typename,
                    Deserialize_NonNullableICancelJob_Jobs_Cancel(
                        obj.GetPropertyOrNull("cancel")
                    ),
                    null,
                    null
                );
            }
            throw new NotSupportedException();
        }

        private JobData Deserialize_NonNullableICancelJob_Jobs_Cancel(JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            string __typename;
            __typename = obj.Value.GetProperty("__typename").GetString();
            if (__typename?.Equals("Job", StringComparison.Ordinal) == true)
            {
                return new JobData
                (
                    __typename,
                    Deserialize_NonNullableGuid(
                        obj.GetPropertyOrNull("id")
                    ),
                    Deserialize_NonNullableJobStatus(
                        obj.GetPropertyOrNull("status")
                    ),
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null
                );
            }
            throw new NotSupportedException();
        }

        private Guid Deserialize_NonNullableGuid(JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _uUIDParser.Parse(obj.Value.GetString())!;
        }

        private global::Ixdalor.GraphQL.JobStatus Deserialize_NonNullableJobStatus(JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _jobStatusParser.Parse(obj.Value.GetString())!;
        }
    }
}
