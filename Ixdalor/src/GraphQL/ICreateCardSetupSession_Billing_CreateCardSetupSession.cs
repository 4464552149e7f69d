namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateCardSetupSession_Billing_CreateCardSetupSession
{
    string Url { get; }

    string SessionId { get; }

    System.DateTimeOffset ExpiresAt { get; }
}
