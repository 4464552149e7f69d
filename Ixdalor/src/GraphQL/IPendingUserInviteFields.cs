using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL;

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IPendingUserInviteFields
{
    global::System.Guid Id { get; }

    string Email { get; }

    global::Ixdalor.GraphQL.UserRole UserRole { get; }

    string? Path { get; }
}
