/*
 * Immutable record of one bandwidth limit setting: an enabled flag, a fixed-versus-percentage flag
 * and a value for each kind of limit, all nullable, plus the mandatory __typename.
 */
#pragma warning disable CS0105
using global::System;
using global::System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Json.Serialization;
using StrawberryShake.Serialization;
#pragma warning restore CS0105

namespace Ixdalor.GraphQL.State
{

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class BandwidthLimitData
    {
        public BandwidthLimitData(
            global::System.String __typename,
            global::System.Boolean? enabled = null,
            global::System.Boolean? useFixedLimit = null,
            global::System.Double? percentageLimit = null,
            global::System.Double? fixedMegabitLimit = null)
        {
            // A null __typename throws ArgumentNullException here, before any other field is set;
            // every other argument may stay null.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.Enabled = enabled;
            this.UseFixedLimit = useFixedLimit;
            this.PercentageLimit = percentageLimit;
            this.FixedMegabitLimit = fixedMegabitLimit;
        }

        public global::System.String __typename { get; }

        public global::System.Boolean? Enabled { get; }

        public global::System.Boolean? UseFixedLimit { get; }

        /// <summary>
        /// Both limit values are stored as given, with no range check and no check against
        /// UseFixedLimit or against each other.
        /// </summary>
        public global::System.Double? PercentageLimit { get; }

        public global::System.Double? FixedMegabitLimit { get; }
    }
}
