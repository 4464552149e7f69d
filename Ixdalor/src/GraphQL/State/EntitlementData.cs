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
    public class EntitlementData
    {
        public EntitlementData(
            global::System.String __typename,
            global::Ixdalor.GraphQL.FeatureEntitlement? feature = null,
            global::System.Guid? id = null,
            global::System.Int32? featureLimit = null)
        {
            // A null __typename throws ArgumentNullException; the other three arguments default to
            // null and are kept without checks.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.Feature = feature;
            this.Id = id;
            this.FeatureLimit = featureLimit;
        }

        public global::System.String __typename { get; }

        public global::Ixdalor.GraphQL.FeatureEntitlement? Feature { get; }

        public global::System.Guid? Id { get; }

        /// <summary>
        /// Null here is distinct from zero, and the constructor places no bound on the value.
        /// </summary>
        public global::System.Int32? FeatureLimit { get; }
    }
}
