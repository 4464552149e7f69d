namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Root of the resume response.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IResumeSubscriptionResult
    {
        /// <summary>
        /// Routes for billing lifecycle changes.
        /// </summary>
        global::Ixdalor.GraphQL.IResumeSubscription_Billing Billing { get; }
    }
}
