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

    /// <summary>
    /// Cursor state for forward paging through connections.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class PageInfoData
    {
        /// <summary>
        /// Both values are optional, so a null HasNextPage has to be handled apart from false.
        /// </summary>
        public PageInfoData(
            global::System.String __typename,
            global::System.Boolean? hasNextPage = null,
            global::System.String endCursor = null)
        {
            // Throws when the type name is missing.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.HasNextPage = hasNextPage;
            this.EndCursor = endCursor;
        }

        public global::System.String __typename { get; }

        /// <summary>
        /// Indicates whether more edges exist following the set defined by the
        /// clients arguments.
        /// </summary>
        public global::System.Boolean? HasNextPage { get; }

        /// <summary>
        /// When paginating forwards, the cursor to continue.
        /// </summary>
        public global::System.String EndCursor { get; }
    }
}
