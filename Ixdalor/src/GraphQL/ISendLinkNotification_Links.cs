namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Compare SendNotification with the input to find recipients who were not emailed.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ISendLinkNotification_Links
    {
        /// <summary>
        /// Emails the share link to specific recipients. Returns the
        /// email addresses that were emailed.
        /// </summary>
        System.Collections.Generic.IReadOnlyList<string> SendNotification { get; }
    }
}
