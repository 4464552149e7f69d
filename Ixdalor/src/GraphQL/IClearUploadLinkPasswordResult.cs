namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface IClearUploadLinkPasswordResult
{
    Ixdalor.GraphQL.IClearUploadLinkPassword_UploadLinks UploadLinks { get; }
}
