/*
 * Flags whether a user invite update input had its user role assigned.
 */
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    internal interface IUserInviteUpdateAttrsInfo
    {
        bool IsUserRoleSet { get; }
    }
}
