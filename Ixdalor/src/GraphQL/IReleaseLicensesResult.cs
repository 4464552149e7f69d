namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Root of the release response; the seat counts sit under Licenses.Release.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IReleaseLicensesResult
    {
        /// <summary>
        /// The license-management namespace.
        /// </summary>
        global::Ixdalor.GraphQL.IReleaseLicenses_Licenses Licenses { get; }
    }
}
