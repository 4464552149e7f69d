namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Jobs namespace wrapper.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IRetryJob_Jobs
    {
        global::Ixdalor.GraphQL.IRetryJob_Jobs_Retry Retry { get; }
    }
}
