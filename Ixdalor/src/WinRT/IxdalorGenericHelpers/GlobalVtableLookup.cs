/*
 * When the module loads, passes this class's vtable-entry lookup and runtime-class-name lookup
 * methods to ComWrappersSupport as callbacks.
 */
using System.Runtime.CompilerServices;

#pragma warning disable CS9113 // Disables the warning for unread constructor parameters

namespace WinRT.IxdalorGenericHelpers
{
    internal static partial class GlobalVtableLookup
    {
        /// <summary>
        /// The runtime runs this once, before other code in this module runs, so both callbacks are
        /// registered from the start.
        /// </summary>
        [ModuleInitializer]
        internal static void InitializeGlobalVtableLookup()
        {
            ComWrappersSupport.RegisterTypeComInterfaceEntriesLookup(LookupVtableEntries);
            ComWrappersSupport.RegisterTypeRuntimeClassNameLookup(LookupRuntimeClassName);
        }
    }
}

#pragma warning restore CS9113
