/*
 * Declares the client entry for the license-assignment mutation, which sends a workspace Guid, a
 * price id string and a read-only list of AssignTarget inputs, and returns IAssignLicensesResult,
 * whose nested Pool reports the pool counts.
 */
using System;
using System.Net.Http;
using StrawberryShake;
using System.Collections.Generic;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IAssignLicensesMutation
        : StrawberryShake.IOperationRequestFactory
    {
        IAssignLicensesMutation With(Action<OperationRequest> configure);

        IAssignLicensesMutation WithRequestUri(Uri requestUri);

        IAssignLicensesMutation WithHttpClient(System.Net.Http.HttpClient httpClient);

        System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IAssignLicensesResult>> ExecuteAsync(System.Guid workspaceId, System.String priceId, System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.AssignTarget> targets, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Watch takes the same three arguments in the same order as ExecuteAsync, so both build
        /// the same request; only the return shape differs.
        /// </summary>
        System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IAssignLicensesResult>> Watch(System.Guid workspaceId, System.String priceId, System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.AssignTarget> targets, StrawberryShake.ExecutionStrategy? strategy = default);
    }
}
