namespace Ixdalor.GraphQL
{
    /// <summary>
    /// A feature grant; FeatureLimit is null for features that have no limit.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ISubscriptionContext_Me_Entitlements
    {
        System.Guid Id { get; }
        global::Ixdalor.GraphQL.FeatureEntitlement Feature { get; }

        /// <summary>
        /// Feature-specific limit, when the feature is limit-backed.
        /// </summary>
        int? FeatureLimit { get; }
    }
}
