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
    public class LinkEventData
    {
        public LinkEventData(
            global::System.String __typename,
            global::System.DateTimeOffset? happenedAt = null)
        {
            // __typename is required and null throws ArgumentNullException; happenedAt defaults to
            // null.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.HappenedAt = happenedAt;
        }

        public global::System.String __typename { get; }

        /// <summary>
        /// A null value means no time was supplied, which is distinct from DateTimeOffset.MinValue.
        /// </summary>
        public global::System.DateTimeOffset? HappenedAt { get; }
    }
}
