/*
 * User roles Viewer, Downloader, Editor and Admin, numbered 0 to 3 by declaration order.
 */
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public enum UserRole
    {
        Viewer,

        Downloader,

        Editor,

        Admin,
    }
}
