namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface IClearUploadLinkExpirationResult
{
    Ixdalor.GraphQL.IClearUploadLinkExpiration_UploadLinks UploadLinks { get; }
}
