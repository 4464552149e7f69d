/*
 * Where a job was started: App, WebApp or UploadPage, numbered 0 to 2 by declaration order.
 */
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public enum JobInitiator
    {
        App,

        WebApp,

        UploadPage,
    }
}
