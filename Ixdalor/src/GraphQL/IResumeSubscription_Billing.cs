namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Billing namespace wrapper for the resume result.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IResumeSubscription_Billing
    {
        /// <summary>
        /// Clears the cancel-at-period-end flag on the workspace's
        /// Ixdalor subscription.
        /// </summary>
        global::Ixdalor.GraphQL.IResumeSubscription_Billing_ResumeSubscription ResumeSubscription { get; }
    }
}
