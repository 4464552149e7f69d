namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICommentTextAnnotations
{
    bool Bold { get; }

    bool Italic { get; }

    bool Strikethrough { get; }

    bool Underline { get; }

    bool Code { get; }
}
