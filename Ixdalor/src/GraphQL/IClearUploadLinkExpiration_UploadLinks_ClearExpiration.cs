namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface IClearUploadLinkExpiration_UploadLinks_ClearExpiration
{
    System.Guid Id { get; }

    global::System.Nullable<System.DateTimeOffset> ExpiresAt { get; }
}
