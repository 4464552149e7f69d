namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateLink_Links
{
    Ixdalor.GraphQL.ICreateLink_Links_Create Create { get; }
}
