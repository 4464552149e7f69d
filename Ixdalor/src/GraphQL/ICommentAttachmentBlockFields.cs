namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICommentAttachmentBlockFields
{
    System.Guid Id { get; }

    string Filename { get; }

    string Filetype { get; }

    long SizeBytes { get; }

    string S3Key { get; }
}
