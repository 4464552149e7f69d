/*
 * Defines the typed contract for a GraphQL mutation that deletes a storage provider by Guid, and
 * the shape of its reply. A caller may chain With, WithRequestUri and WithHttpClient, each of
 * which returns the same interface. It then calls ExecuteAsync for one result or Watch for an
 * observable stream, both with the same id. The reply is read by walking
 * IDeleteStorageProviderResult to StorageProviders, then Delete, then Id.
 */
#pragma warning disable

namespace Ixdalor.GraphQL
{
    using global::System;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using global::StrawberryShake;
    using global::StrawberryShake.Transport.Http;

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IDeleteStorageProviderMutation
        : global::StrawberryShake.IOperationRequestFactory
    {
        IDeleteStorageProviderMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IDeleteStorageProviderMutation WithRequestUri(
            global::System.Uri requestUri);

        IDeleteStorageProviderMutation WithHttpClient(
            global::System.Net.Http.HttpClient httpClient);

        /// <summary>
        /// Sends the mutation once with id as its only variable; the returned IOperationResult
        /// wraps the IDeleteStorageProviderResult declared below.
        /// </summary>
        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IDeleteStorageProviderResult>> ExecuteAsync(
            global::System.Guid id,
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IDeleteStorageProviderResult>> Watch(
            global::System.Guid id,
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IDeleteStorageProviderResult
    {
        global::Ixdalor.GraphQL.IDeleteStorageProvider_StorageProviders StorageProviders { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IDeleteStorageProvider_StorageProviders
    {
        global::Ixdalor.GraphQL.IDeleteStorageProvider_StorageProviders_Delete Delete { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IDeleteStorageProvider_StorageProviders_Delete
    {
        global::System.Guid Id { get; }
    }
}
