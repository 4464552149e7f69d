using StrawberryShake.Internal;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System;
using RT=StrawberryShake;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class JobSummary_Job_SourceAgent_BandwidthReport_DownloadLimit_BandwidthLimit : IEquatable<JobSummary_Job_SourceAgent_BandwidthReport_DownloadLimit_BandwidthLimit>, IJobSummary_Job_SourceAgent_BandwidthReport_DownloadLimit_BandwidthLimit, IJobSummary_Job_SourceAgent_BandwidthReport_DownloadLimit, IJobBandwidthLimit
    {
        public JobSummary_Job_SourceAgent_BandwidthReport_DownloadLimit_BandwidthLimit(bool enabled, bool useFixedLimit, double percentageLimit, double fixedMegabitLimit)
        {
            Enabled = enabled;
            UseFixedLimit = useFixedLimit;
            PercentageLimit = percentageLimit;
            FixedMegabitLimit = fixedMegabitLimit;
        }

        public bool Enabled { get; }

        public bool UseFixedLimit { get; }

        public double PercentageLimit { get; }

        public double FixedMegabitLimit { get; }

        public virtual bool Equals(JobSummary_Job_SourceAgent_BandwidthReport_DownloadLimit_BandwidthLimit? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            return global::System.Object.Equals(Enabled, other.Enabled) &&
                global::System.Object.Equals(UseFixedLimit, other.UseFixedLimit) &&
                global::System.Object.Equals(PercentageLimit, other.PercentageLimit) &&
                global::System.Object.Equals(FixedMegabitLimit, other.FixedMegabitLimit);
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((JobSummary_Job_SourceAgent_BandwidthReport_DownloadLimit_BandwidthLimit)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return 5
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(Enabled)
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(UseFixedLimit)
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(PercentageLimit)
                  ^ 397 * global::System.Collections.Generic.EqualityComparer<double>.Default.GetHashCode(FixedMegabitLimit);
            }
        }
    }
}
