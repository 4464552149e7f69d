/*
 * Service-collection extensions for the IxdalorApi client. The nested provider forwards every
 * service lookup to the IServiceProvider it wraps.
 */
using System;
using System.Collections.Immutable;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Serialization;

namespace Microsoft.Extensions.DependencyInjection;

#pragma warning disable 1591

/// <summary>
/// Service collection extensions specific to the <c>IxdalorApi</c> client.
/// </summary>
public static partial class IxdalorApiServiceCollectionExtensions
{
    private sealed class ClientServiceProvider : global::System.IServiceProvider, global::System.IDisposable
    {
        private readonly global::System.IServiceProvider _provider;
        public ClientServiceProvider(global::System.IServiceProvider provider) => _provider = provider;
        public object? GetService(global::System.Type serviceType) => _provider.GetService(serviceType);
        /// <summary>
        /// Disposing the wrapper disposes the wrapped provider only when that provider implements
        /// IDisposable; otherwise it does nothing.
        /// </summary>
        public void Dispose() { if (_provider is global::System.IDisposable d) d.Dispose(); }
    }
}
