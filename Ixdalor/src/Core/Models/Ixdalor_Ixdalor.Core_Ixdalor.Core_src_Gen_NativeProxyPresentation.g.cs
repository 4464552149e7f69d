using System.Runtime.InteropServices;

namespace Ixdalor.Core.Models
{
    internal static partial class NativeProxyPresentation
    {
        private const string Dll = "ixdalor_player";

        // Each call takes the serialized request and writes the serialized
        // answer into [out] (of [cap] bytes). It returns the answer's byte
        // length, or 0 when the native call failed.

        /// <param name="out">Must have at least [cap] bytes of capacity.</param>
        /// <returns>Bytes of the answer (> 0), or 0 if the native call failed.</returns>
        [LibraryImport(Dll)]
        internal static partial nuint ixdalor_proxy_present(byte[] request, nuint requestLen, byte[] @out, nuint cap);

        /// <param name="out">Must have at least [cap] bytes of capacity.</param>
        /// <returns>Bytes of the answer (> 0), or 0 if the native call failed.</returns>
        [LibraryImport(Dll)]
        internal static partial nuint ixdalor_proxy_layout_query(byte[] request, nuint requestLen, byte[] @out, nuint cap);

        /// <param name="out">Must have at least [cap] bytes of capacity.</param>
        /// <returns>Bytes of the answer (> 0), or 0 if the native call failed.</returns>
        [LibraryImport(Dll)]
        internal static partial nuint ixdalor_proxy_mirrors_reaching(byte[] request, nuint requestLen, byte[] @out, nuint cap);

        /// <param name="out">Must have at least [cap] bytes of capacity.</param>
        /// <returns>Bytes of the answer (> 0), or 0 if the native call failed.</returns>
        [LibraryImport(Dll)]
        internal static partial nuint ixdalor_proxy_merge_listing(byte[] request, nuint requestLen, byte[] @out, nuint cap);

        /// <param name="out">Must have at least [cap] bytes of capacity.</param>
        /// <returns>Bytes of the answer (> 0), or 0 if the native call failed.</returns>
        [LibraryImport(Dll)]
        internal static partial nuint ixdalor_proxy_transfer_sources(byte[] request, nuint requestLen, byte[] @out, nuint cap);

        /// <param name="out">Must have at least [cap] bytes of capacity.</param>
        /// <returns>Bytes of the answer (> 0), or 0 if the native call failed.</returns>
        [LibraryImport(Dll)]
        internal static partial nuint ixdalor_proxy_status_present(byte[] request, nuint requestLen, byte[] @out, nuint cap);

        /// <param name="out">Must have at least [cap] bytes of capacity.</param>
        /// <returns>Bytes of the answer (> 0), or 0 if the native call failed.</returns>
        [LibraryImport(Dll)]
        internal static partial nuint ixdalor_proxy_invented_folder(byte[] request, nuint requestLen, byte[] @out, nuint cap);

        /// <param name="out">Must have at least [cap] bytes of capacity.</param>
        /// <returns>Bytes of the answer (> 0), or 0 if the native call failed.</returns>
        [LibraryImport(Dll)]
        internal static partial nuint ixdalor_proxy_inherited_permissions(byte[] request, nuint requestLen, byte[] @out, nuint cap);

        /// <param name="out">Must have at least [cap] bytes of capacity.</param>
        /// <returns>Bytes of the answer (> 0), or 0 if the native call failed.</returns>
        [LibraryImport(Dll)]
        internal static partial nuint ixdalor_proxy_transfer_asking(byte[] request, nuint requestLen, byte[] @out, nuint cap);

        internal delegate nuint BytesCall(byte[] request, nuint requestLen, byte[] answer, nuint cap);

        // Asks first with no buffer for the answer's size, then reads the
        // answer into a buffer of exactly that size. Returns null when either
        // call fails or the second answer does not fit.
        internal static byte[] Read(byte[] request, BytesCall call)
        {
            var need = call(request, (nuint)request.Length, null, (nuint)0);
            if (need == (nuint)0)
            {
                return null;
            }
            var buffer = new byte[(int)need];
            var written = call(request, (nuint)request.Length, buffer, need);
            return written != (nuint)0 && written <= need ? buffer : null;
        }
    }
}
