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
    public class UserInviteData
    {
        public UserInviteData(
            global::System.String __typename,
            global::System.Guid? id = null,
            global::Ixdalor.GraphQL.UserRole? userRole = null,
            global::System.String path = null,
            global::Ixdalor.GraphQL.State.PublicUserData user = null)
        {
            // A null __typename throws ArgumentNullException; the other fields default to null.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.Id = id;
            this.UserRole = userRole;
            this.Path = path;
            this.User = user;
        }

        public global::System.String __typename { get; }

        public global::System.Guid? Id { get; }

        public global::Ixdalor.GraphQL.UserRole? UserRole { get; }

        public global::System.String Path { get; }

        /// <summary>
        /// User may be null even when the invite has an id, since nothing here requires both.
        /// </summary>
        public global::Ixdalor.GraphQL.State.PublicUserData User { get; }
    }
}
