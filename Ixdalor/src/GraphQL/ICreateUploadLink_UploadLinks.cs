namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateUploadLink_UploadLinks
{
    Ixdalor.GraphQL.ICreateUploadLink_UploadLinks_Create Create { get; }
}
