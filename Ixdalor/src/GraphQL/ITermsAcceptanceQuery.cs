namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Checks whether the caller has accepted the Terms of Use.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ITermsAcceptanceQuery : global::StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// Takes no variables and is scoped to the signed-in user.
        /// </summary>
        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ITermsAcceptanceResult>> ExecuteAsync(global::System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Watch takes only a strategy.
        /// </summary>
        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ITermsAcceptanceResult>> Watch(global::StrawberryShake.ExecutionStrategy? strategy = default);
        new global::Ixdalor.GraphQL.ITermsAcceptanceQuery With(global::System.Action<global::StrawberryShake.OperationRequest> configure);
        new global::Ixdalor.GraphQL.ITermsAcceptanceQuery WithRequestUri(global::System.Uri requestUri);
        new global::Ixdalor.GraphQL.ITermsAcceptanceQuery WithHttpClient(global::System.Net.Http.HttpClient httpClient);
    }
}
