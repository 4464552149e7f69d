namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Root; Me carries the acceptance date.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ITermsAcceptanceResult
    {
        /// <summary>
        /// The logged-in user. The client uses `termsOfUseAcceptedAt` to
        /// decide whether to redirect to the in-app acceptance page.
        /// </summary>
        global::Ixdalor.GraphQL.ITermsAcceptance_Me Me { get; }
    }
}
