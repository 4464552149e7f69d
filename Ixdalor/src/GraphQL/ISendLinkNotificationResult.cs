namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Root of the send-link-notification response.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ISendLinkNotificationResult
    {
        /// <summary>
        /// Routes that act on share links the caller has authored.
        /// </summary>
        global::Ixdalor.GraphQL.ISendLinkNotification_Links Links { get; }
    }
}
