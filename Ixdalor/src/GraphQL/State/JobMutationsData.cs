#pragma warning disable IDE1006
using System;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class JobMutationsData
    {
        public JobMutationsData(
            string __typename,
            global::Ixdalor.GraphQL.State.JobData? cancel = default,
            global::Ixdalor.GraphQL.State.InitializingJobData? create2 = default,
            global::Ixdalor.GraphQL.State.JobData? retry = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            Cancel = cancel;
            Create2 = create2;
            Retry = retry;
        }

        public string __typename { get; }

        public global::Ixdalor.GraphQL.State.JobData? Cancel { get; }

        public global::Ixdalor.GraphQL.State.InitializingJobData? Create2 { get; }

        public global::Ixdalor.GraphQL.State.JobData? Retry { get; }
    }
}
