namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICommentTextBlockFields
{
    string Content { get; }

    string Href { get; }

    Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations Annotations { get; }
}
