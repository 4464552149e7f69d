#pragma warning disable IDE1006
using System;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class PublicUserData
    {
        public PublicUserData(
            string __typename,
            global::System.Guid? id = default,
            string? displayName = default,
            string? primaryEmail = default,
            string? profilePictureUrl = default,
            string? email = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            Id = id;
            DisplayName = displayName;
            PrimaryEmail = primaryEmail;
            ProfilePictureUrl = profilePictureUrl;
            Email = email;
        }

        public string __typename { get; }

        public global::System.Guid? Id { get; }

        public string? DisplayName { get; }

        public string? PrimaryEmail { get; }

        public string? ProfilePictureUrl { get; }

        public string? Email { get; }
    }
}
