namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Root; all data sits under Me.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ISubscriptionContextResult
    {
        global::Ixdalor.GraphQL.ISubscriptionContext_Me Me { get; }
    }
}
