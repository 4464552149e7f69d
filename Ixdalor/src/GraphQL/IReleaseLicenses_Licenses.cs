namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Namespace wrapper that mirrors the GraphQL selection path.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IReleaseLicenses_Licenses
    {
        global::Ixdalor.GraphQL.IReleaseLicenses_Licenses_Release Release { get; }
    }
}
