namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface IClearUploadLinkPassword_UploadLinks
{
    Ixdalor.GraphQL.IClearUploadLinkPassword_UploadLinks_ClearPassword ClearPassword { get; }
}
