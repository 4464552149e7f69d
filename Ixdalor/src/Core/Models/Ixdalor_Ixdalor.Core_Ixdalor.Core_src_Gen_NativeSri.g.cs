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

        // The managed entry points the [LibraryImport] generator emits over the declarations above:
        // strings cross as NUL-terminated UTF-8 (null stays a null pointer), buffers are pinned,
        // and an sbyte answer reads as bool (non-zero is true).
        internal static unsafe nuint ixdalor_sri_parts(string? urn, out NativeSri.Kind kind, byte[] @out, nuint cap)
        {
            byte* __urn_native = global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(urn);
            try
            {
                fixed (NativeSri.Kind* __kind_native = &kind)
                fixed (byte* __out_native = @out)
                {
                    return ixdalor_sri_parts(__urn_native, __kind_native, __out_native, cap);
                }
            }
            finally
            {
                global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(__urn_native);
            }
        }

        internal static unsafe nuint ixdalor_sri_build_path(string agentId, string path, byte[] @out, nuint cap)
        {
            byte* __agentId_native = global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(agentId);
            byte* __path_native = global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(path);
            try
            {
                fixed (byte* __out_native = @out)
                {
                    return ixdalor_sri_build_path(__agentId_native, __path_native, __out_native, cap);
                }
            }
            finally
            {
                global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(__agentId_native);
                global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(__path_native);
            }
        }

        internal static unsafe nuint ixdalor_sri_build_proxy(string agentId, string proxyId, byte[] @out, nuint cap)
        {
            byte* __agentId_native = global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(agentId);
            byte* __proxyId_native = global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(proxyId);
            try
            {
                fixed (byte* __out_native = @out)
                {
                    return ixdalor_sri_build_proxy(__agentId_native, __proxyId_native, __out_native, cap);
                }
            }
            finally
            {
                global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(__agentId_native);
                global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(__proxyId_native);
            }
        }

        internal static unsafe bool ixdalor_sri_is_canonical_absolute_path(string? path)
        {
            byte* __path_native = global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(path);
            try
            {
                return ixdalor_sri_is_canonical_absolute_path(__path_native) != 0;
            }
            finally
            {
                global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(__path_native);
            }
        }

        internal static unsafe nuint ixdalor_sri_parent_path(string path, byte[] @out, nuint cap)
        {
            byte* __path_native = global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(path);
            try
            {
                fixed (byte* __out_native = @out)
                {
                    return ixdalor_sri_parent_path(__path_native, __out_native, cap);
                }
            }
            finally
            {
                global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(__path_native);
            }
        }

        internal static unsafe nuint ixdalor_sri_path_components(string path, byte[] @out, nuint cap)
        {
            byte* __path_native = global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(path);
            try
            {
                fixed (byte* __out_native = @out)
                {
                    return ixdalor_sri_path_components(__path_native, __out_native, cap);
                }
            }
            finally
            {
                global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(__path_native);
            }
        }

        internal static unsafe nuint ixdalor_sri_relative_components(string path, string root, out bool under, byte[] @out, nuint cap)
        {
            byte* __path_native = global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(path);
            byte* __root_native = global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(root);
            sbyte __under_native = 0;
            try
            {
                fixed (byte* __out_native = @out)
                {
                    var __retVal = ixdalor_sri_relative_components(__path_native, __root_native, &__under_native, __out_native, cap);
                    under = __under_native != 0;
                    return __retVal;
                }
            }
            finally
            {
                global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(__path_native);
                global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(__root_native);
            }
        }

        internal static unsafe bool ixdalor_sri_is_immediate_child(string? parentPath, string? childPath)
        {
            byte* __parentPath_native = global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(parentPath);
            byte* __childPath_native = global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(childPath);
            try
            {
                return ixdalor_sri_is_immediate_child(__parentPath_native, __childPath_native) != 0;
            }
            finally
            {
                global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(__parentPath_native);
                global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(__childPath_native);
            }
        }

        internal static unsafe bool ixdalor_sri_same_agent(string? a, string? b)
        {
            byte* __a_native = global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(a);
            byte* __b_native = global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(b);
            try
            {
                return ixdalor_sri_same_agent(__a_native, __b_native) != 0;
            }
            finally
            {
                global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(__a_native);
                global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(__b_native);
            }
        }

        internal static unsafe bool ixdalor_sri_equal(string? a, string? b)
        {
            byte* __a_native = global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(a);
            byte* __b_native = global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(b);
            try
            {
                return ixdalor_sri_equal(__a_native, __b_native) != 0;
            }
            finally
            {
                global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(__a_native);
                global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(__b_native);
            }
        }

        internal static unsafe bool ixdalor_sri_is_no_op_drop(string?[] sources, nuint count, string? destination)
        {
            var __sources_native = new nint[sources.Length];
            byte* __destination_native = global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(destination);
            try
            {
                for (var i = 0; i < sources.Length; i++)
                {
                    __sources_native[i] = (nint)global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.ConvertToUnmanaged(sources[i]);
                }
                fixed (nint* __sources_native_ptr = __sources_native)
                {
                    return ixdalor_sri_is_no_op_drop(__sources_native_ptr, count, __destination_native) != 0;
                }
            }
            finally
            {
                foreach (var __source_native in __sources_native)
                {
                    global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free((byte*)__source_native);
                }
                global::System.Runtime.InteropServices.Marshalling.Utf8StringMarshaller.Free(__destination_native);
            }
        }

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
