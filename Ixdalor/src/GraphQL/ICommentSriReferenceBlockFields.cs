namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICommentSriReferenceBlockFields
{
    string Sri { get; }

    string DisplayName { get; }

    long FileSize { get; }
}
