namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Root of the request-hash response.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IRequestFileHashResult
    {
        global::Ixdalor.GraphQL.IRequestFileHash_Files Files { get; }
    }
}
