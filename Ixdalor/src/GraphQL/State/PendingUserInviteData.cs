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
    public class PendingUserInviteData
    {
        public PendingUserInviteData(
            global::System.String __typename,
            global::System.Guid? id = null,
            global::System.String email = null,
            global::Ixdalor.GraphQL.UserRole? userRole = null,
            global::System.String path = null)
        {
            // A null __typename throws ArgumentNullException; every other field defaults to null.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.Id = id;
            this.Email = email;
            this.UserRole = userRole;
            this.Path = path;
        }

        public global::System.String __typename { get; }

        public global::System.Guid? Id { get; }

        public global::System.String Email { get; }

        public global::Ixdalor.GraphQL.UserRole? UserRole { get; }

        /// <summary>
        /// Path is stored as a plain string with no format or existence check.
        /// </summary>
        public global::System.String Path { get; }
    }
}
