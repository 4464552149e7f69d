namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICommentAuthorFields
{
    System.Guid Id { get; }

    string DisplayName { get; }

    string ProfilePictureUrl { get; }
}
