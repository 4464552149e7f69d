/*
 * A reusable selection of a job agent's Guid, DisplayName and Online flag, with a BandwidthReport
 * typed from the job-summary shape so both share one type.
 */
#pragma warning disable

namespace Ixdalor.GraphQL
{
    using global::System;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using global::StrawberryShake;
    using global::StrawberryShake.Transport.Http;

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IJobAgentSummary
    {
        global::System.Guid Id { get; }

        string DisplayName { get; }

        bool Online { get; }

        global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport BandwidthReport { get; }
    }
}
