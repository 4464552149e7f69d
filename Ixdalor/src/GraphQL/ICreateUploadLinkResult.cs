namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateUploadLinkResult
{
    Ixdalor.GraphQL.ICreateUploadLink_UploadLinks UploadLinks { get; }
}
