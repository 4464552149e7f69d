namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface IClearUploadLinkExpiration_UploadLinks
{
    Ixdalor.GraphQL.IClearUploadLinkExpiration_UploadLinks_ClearExpiration ClearExpiration { get; }
}
