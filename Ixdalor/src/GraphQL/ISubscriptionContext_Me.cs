namespace Ixdalor.GraphQL
{
    /// <summary>
    /// One WorkspaceUsers row per workspace the caller belongs to.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ISubscriptionContext_Me
    {
        /// <summary>
        /// Person ID used for user-scoped offboarding actions.
        /// </summary>
        System.Guid Id { get; }
        System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ISubscriptionContext_Me_Entitlements> Entitlements { get; }
        System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ISubscriptionContext_Me_WorkspaceUsers> WorkspaceUsers { get; }
    }
}
