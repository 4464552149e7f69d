using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace Ixdalor.Services
{
    /// <summary>Asks the OS about a named pipe without connecting a gRPC client to it.</summary>
    public static class NamedPipeProbe
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "WaitNamedPipeW")]
        private static extern bool WaitNamedPipeW(string name, uint timeoutMs);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "CreateFileW")]
        private static extern SafeFileHandle CreateFileW(
            string filename,
            uint access,
            uint share,
            IntPtr securityAttributes,
            uint creationDisposition,
            uint flagsAndAttributes,
            IntPtr templateFile);

        [DllImport("kernel32.dll", SetLastError = true, EntryPoint = "GetNamedPipeServerProcessId")]
        private static extern bool GetNamedPipeServerProcessId(SafeFileHandle pipe, out uint serverProcessId);

        private const uint FileReadAttributes = 0x0080;
        private const uint OpenExisting = 0x03;
        private const int ErrorFileNotFound = 2;

        /// <summary>True when a pipe with this name exists, even if all its instances are busy; false only when no such pipe exists (FILE_NOT_FOUND).</summary>
        public static bool HasListener(string pipeName)
        {
            // A 1 ms wait succeeds only when an instance is free right now. On failure the last
            // error separates "no such pipe" from busy or timed out. Any error other than
            // FILE_NOT_FOUND counts as a listener.
            if (WaitNamedPipeW($@"\\.\pipe\{pipeName}", 1)) return true;
            return Marshal.GetLastWin32Error() != ErrorFileNotFound;
        }

        /// <summary>Process ID of the pipe's server, or null when the pipe can't be opened or the ID can't be read.</summary>
        public static uint? ServerProcessId(string pipeName)
        {
            // OpenExisting never creates anything, and only attribute-read access is asked for.
            // Any open failure yields null, such as when the pipe is absent or every instance is
            // busy.
            using var pipeHandle = CreateFileW($@"\\.\pipe\{pipeName}", FileReadAttributes, 0, IntPtr.Zero, OpenExisting, 0, IntPtr.Zero);
            if (pipeHandle.IsInvalid) return null;
            return GetNamedPipeServerProcessId(pipeHandle, out uint serverProcessId) ? serverProcessId : null;
        }
    }
}
