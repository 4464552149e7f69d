#pragma warning disable IDE1006
using System;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class CardSetupSessionData
    {
        public CardSetupSessionData(
            string __typename,
            string? url = default,
            string? sessionId = default,
            global::System.DateTimeOffset? expiresAt = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            Url = url;
            SessionId = sessionId;
            ExpiresAt = expiresAt;
        }

        public string __typename { get; }

        public string? Url { get; }

        public string? SessionId { get; }

        public global::System.DateTimeOffset? ExpiresAt { get; }
    }
}
