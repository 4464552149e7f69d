namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Root of the retry response.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IRetryJobResult
    {
        global::Ixdalor.GraphQL.IRetryJob_Jobs Jobs { get; }
    }
}
