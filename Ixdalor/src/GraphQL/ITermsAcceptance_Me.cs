namespace Ixdalor.GraphQL
{
    /// <summary>
    /// TermsOfUseAcceptedAt comes as a string, and a null value means the redirect to acceptance is
    /// needed.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ITermsAcceptance_Me
    {
        /// <summary>
        /// Person ID for the authenticated user.
        /// </summary>
        System.Guid Id { get; }

        /// <summary>
        /// Date the user accepted the current Terms of Use, or
        /// null if not yet accepted.
        /// </summary>
        string TermsOfUseAcceptedAt { get; }
    }
}
