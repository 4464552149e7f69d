namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Starts hashing a file, or confirms that it has already started.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IRequestFileHashMutation : global::StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// sri names the file; calling again is meant to report the current state rather than start
        /// a new hash.
        /// </summary>
        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IRequestFileHashResult>> ExecuteAsync(string sri, global::System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Watch mirrors ExecuteAsync with a strategy in place of the token.
        /// </summary>
        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IRequestFileHashResult>> Watch(string sri, global::StrawberryShake.ExecutionStrategy? strategy = default);
        new global::Ixdalor.GraphQL.IRequestFileHashMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure);
        new global::Ixdalor.GraphQL.IRequestFileHashMutation WithRequestUri(global::System.Uri requestUri);
        new global::Ixdalor.GraphQL.IRequestFileHashMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient);
    }
}
