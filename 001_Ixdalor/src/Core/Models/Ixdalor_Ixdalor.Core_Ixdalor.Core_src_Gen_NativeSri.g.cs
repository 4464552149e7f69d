namespace Ixdalor.Core.Models
{
    internal static class NativeSri
    {
        private const string Dll = "ixdalor_player";

        private const int FirstTryCapacity = 1024;

        internal enum Kind
        {
#pragma warning disable 1591 // the kind word is its own documentation here
            Invalid = 0,
            Path = 1,
            Proxy = 2,
            PhotoLibrary = 3,
            Photo = 4,
            PickedFolder = 5,
#pragma warning restore 1591
        }

        /// <param name="__out_native">Must have at least [cap] bytes of capacity.</param>
        /// <returns>Bytes needed (if larger than [cap]): re-call with a bigger buffer.</returns>
        [global::System.Runtime.InteropServices.DllImport("ixdalor_player", EntryPoint = "ixdalor_sri_parts", ExactSpelling = true)]
        internal static extern unsafe nuint ixdalor_sri_parts(byte* __urn_native, NativeSri.Kind* __kind_native, byte* __out_native, nuint __cap_native);

        /// <param name="__out_native">Must have at least [cap] bytes of capacity.</param>
        /// <returns>Bytes needed (if larger than [cap]): re-call with a bigger buffer.</returns>
        [global::System.Runtime.InteropServices.DllImport("ixdalor_player", EntryPoint = "ixdalor_sri_build_path", ExactSpelling = true)]
        internal static extern unsafe nuint ixdalor_sri_build_path(byte* __agentId_native, byte* __path_native, byte* __out_native, nuint __cap_native);

        /// <param name="__out_native">Must have at least [cap] bytes of capacity.</param>
        /// <returns>Bytes needed (if larger than [cap]): re-call with a bigger buffer.</returns>
        [global::System.Runtime.InteropServices.DllImport("ixdalor_player", EntryPoint = "ixdalor_sri_build_proxy", ExactSpelling = true)]
        internal static extern unsafe nuint ixdalor_sri_build_proxy(byte* __agentId_native, byte* __proxyId_native, byte* __out_native, nuint __cap_native);

        [global::System.Runtime.InteropServices.DllImport("ixdalor_player", EntryPoint = "ixdalor_sri_is_canonical_absolute_path", ExactSpelling = true)]
        internal static extern unsafe sbyte ixdalor_sri_is_canonical_absolute_path(byte* __path_native);

        /// <param name="__out_native">Must have at least [cap] bytes of capacity.</param>
        /// <returns>Bytes needed (if larger than [cap]): re-call with a bigger buffer.</returns>
        [global::System.Runtime.InteropServices.DllImport("ixdalor_player", EntryPoint = "ixdalor_sri_parent_path", ExactSpelling = true)]
        internal static extern unsafe nuint ixdalor_sri_parent_path(byte* __path_native, byte* __out_native, nuint __cap_native);

        /// <param name="__out_native">Must have at least [cap] bytes of capacity.</param>
        /// <returns>Bytes needed (if larger than [cap]): re-call with a bigger buffer.</returns>
        [global::System.Runtime.InteropServices.DllImport("ixdalor_player", EntryPoint = "ixdalor_sri_path_components", ExactSpelling = true)]
        internal static extern unsafe nuint ixdalor_sri_path_components(byte* __path_native, byte* __out_native, nuint __cap_native);

        /// <param name="__out_native">Must have at least [cap] bytes of capacity.</param>
        /// <returns>Bytes needed (if larger than [cap]): re-call with a bigger buffer.</returns>
        [global::System.Runtime.InteropServices.DllImport("ixdalor_player", EntryPoint = "ixdalor_sri_relative_components", ExactSpelling = true)]
        internal static extern unsafe nuint ixdalor_sri_relative_components(byte* __path_native, byte* __root_native, sbyte* __under_native, byte* __out_native, nuint __cap_native);

        /// <returns><c>1</c> when it holds, <c>0</c> when it does not (or on error).</returns>
        [global::System.Runtime.InteropServices.DllImport("ixdalor_player", EntryPoint = "ixdalor_sri_is_immediate_child", ExactSpelling = true)]
        internal static extern unsafe sbyte ixdalor_sri_is_immediate_child(byte* __parentPath_native, byte* __childPath_native);

        /// <returns><c>1</c> when it holds, <c>0</c> when it does not (or on error).</returns>
        [global::System.Runtime.InteropServices.DllImport("ixdalor_player", EntryPoint = "ixdalor_sri_same_agent", ExactSpelling = true)]
        internal static extern unsafe sbyte ixdalor_sri_same_agent(byte* __a_native, byte* __b_native);

        /// <returns><c>1</c> when it holds, <c>0</c> when it does not (or on error).</returns>
        [global::System.Runtime.InteropServices.DllImport("ixdalor_player", EntryPoint = "ixdalor_sri_equal", ExactSpelling = true)]
        internal static extern unsafe sbyte ixdalor_sri_equal(byte* __a_native, byte* __b_native);

        /// <returns><c>1</c> when it holds, <c>0</c> when it does not (or on error).</returns>
        [global::System.Runtime.InteropServices.DllImport("ixdalor_player", EntryPoint = "ixdalor_sri_is_no_op_drop", ExactSpelling = true)]
        internal static extern unsafe sbyte ixdalor_sri_is_no_op_drop(nint* __sources_native, nuint __count_native, byte* __destination_native);

        internal delegate nuint TextCall(byte[] buffer, nuint cap);

        // The shared reader: try a buffer that covers the usual answer;
        // re-read once at the native's exact size on overflow; and report
        // none (null) when the call leaves no answer.
        internal static string Read(TextCall call)
        {
            var buffer = new byte[FirstTryCapacity];
            var count = call(buffer, (nuint)buffer.Length);
            if (count == (nuint)0)
            {
                return null;
            }
            if (count >= (nuint)buffer.Length)
            {
                buffer = new byte[(int)count + 1];
                if (call(buffer, (nuint)buffer.Length) != count)
                {
                    return null;
                }
            }
            return System.Text.Encoding.UTF8.GetString(buffer, 0, (int)count);
        }
    }
}
