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
    public class BulkUserInviteResponseData
    {
        public BulkUserInviteResponseData(
            global::System.String __typename,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.UserInviteData> invites = null,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PendingUserInviteData> pendingUserInvites = null)
        {
            // Only __typename is required; passing null throws ArgumentNullException, while either
            // list may be null.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.Invites = invites;
            this.PendingUserInvites = pendingUserInvites;
        }

        public global::System.String __typename { get; }

        /// <summary>
        /// The list is stored by reference as passed; IReadOnlyList only blocks changes through
        /// this property, not through a reference the caller still holds.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.UserInviteData> Invites { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PendingUserInviteData> PendingUserInvites { get; }
    }
}
