namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface IClearUploadLinkPassword_UploadLinks_ClearPassword
{
    System.Guid Id { get; }

    bool PasswordRequired { get; }
}
