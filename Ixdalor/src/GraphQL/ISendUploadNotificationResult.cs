namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Root of the upload-notification response.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ISendUploadNotificationResult
    {
        /// <summary>
        /// Routes that act on the caller's own upload links.
        /// </summary>
        global::Ixdalor.GraphQL.ISendUploadNotification_UploadLinks UploadLinks { get; }
    }
}
