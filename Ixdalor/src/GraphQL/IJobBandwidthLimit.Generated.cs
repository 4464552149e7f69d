/*
 * A reusable selection of a job bandwidth limit: an Enabled flag, a UseFixedLimit switch and two
 * doubles, one a percentage and one a fixed megabit figure.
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
    public interface IJobBandwidthLimit
    {
        bool Enabled { get; }

        bool UseFixedLimit { get; }

        double PercentageLimit { get; }

        double FixedMegabitLimit { get; }
    }
}
