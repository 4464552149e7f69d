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
    public class LinkEntryData
    {
        public LinkEntryData(
            global::System.String __typename,
            global::System.Guid? id = null)
        {
            // A null __typename throws ArgumentNullException; id defaults to null and is not
            // checked.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.Id = id;
        }

        public global::System.String __typename { get; }

        public global::System.Guid? Id { get; }
    }
}
