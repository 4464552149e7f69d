namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Only a boolean comes back, unlike the share-link variant.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ISendUploadNotification_UploadLinks
    {
        /// <summary>
        /// Emails the notification to specific recipients.
        /// </summary>
        bool SendUploadNotification { get; }
    }
}
