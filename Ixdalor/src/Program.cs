using System.Runtime.InteropServices;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.Windows.AppLifecycle;
using Windows.ApplicationModel.Activation;
using WinRT;

// Custom entry point.
namespace Ixdalor;

public static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        // Velopack self-update bootstrap — must be first in Main, before WinUI/COM
        // initialize. On an install/update/uninstall hook it handles the lifecycle; on a
        // normal launch it returns immediately and the app runs on.
        Velopack.VelopackApp.Build().Run();

        // C#/WinRT interop needs ComWrappers before any WinRT object is created, including the
        // AppInstance calls below.
        ComWrappersSupport.InitializeComWrappers();

        // Single instance: if one is already running, hand it this process's activation
        // and exit.
        if (!TryClaimSingleInstance())
            return;

        Application.Start(p =>
        {
            // The dispatcher context makes awaits in UI code resume on the UI thread.
            SynchronizationContext.SetSynchronizationContext(
                new DispatcherQueueSynchronizationContext(DispatcherQueue.GetForCurrentThread()));
            new App();
        });
    }

    // False means another instance owns the activation key and already has this process's
    // activation — the caller exits.
    private static bool TryClaimSingleInstance()
    {
        // The activation args are read before the key is registered, so both the owner and a
        // redirecting instance use this process's launch data.
        var activation = AppInstance.GetCurrent().GetActivatedEventArgs();
        var instance = AppInstance.FindOrRegisterForKey(Services.HelperIdentifier.PipeName);
        if (instance.IsCurrent)
        {
            instance.Activated += OnActivated;
            // App doesn't exist yet, so the launch URI is stored for the boot phase instead of
            // being dispatched.
            LaunchProtocolUri = ProtocolUri(activation);
            return true;
        }

        RedirectActivationTo(activation, instance);
        return false;
    }

    // Activations redirected from later instances: a protocol link is handled by the app,
    // anything else opens a new window.
    private static void OnActivated(object? sender, AppActivationArguments args)
    {
        var uri = ProtocolUri(args);
        if (uri is not null)
        {
            // This runs on a background thread, so the work is queued to the UI thread; if the
            // dispatcher isn't set yet, the activation is dropped.
            App.MainDispatcher?.TryEnqueue(() => App.HandleProtocol(uri));
            return;
        }
        App.MainDispatcher?.TryEnqueue(App.OpenNewWindow);
    }

    // The ixdalor:// URI carried by a protocol activation, or null for anything else.
    private static Uri? ProtocolUri(AppActivationArguments? args)
        => args?.Kind == ExtendedActivationKind.Protocol
           && args.Data is IProtocolActivatedEventArgs protocol ? protocol.Uri : null;

    // The URI that launched this process, for an activation that arrived too early for the
    // App to exist: captured here so the boot phase can fold it into launch routing.
    internal static Uri? LaunchProtocolUri { get; private set; }

    // AppInstance.RedirectActivationToAsync on this thread would deadlock against OLE's
    // STA modal loop, so it runs off-thread while a kernel wait keeps the STA delivering
    // inbound calls.
    private static void RedirectActivationTo(AppActivationArguments args, AppInstance instance)
    {
        // A manual-reset event starts unsignaled and stays signaled once set, so the wait can't
        // miss the signal.
        var redirectDone = CreateEvent(IntPtr.Zero, bManualReset: true, bInitialState: false, null);
        _ = Task.Run(() =>
        {
            try
            {
                instance.RedirectActivationToAsync(args).AsTask().Wait();
            }
            finally
            {
                SetEvent(redirectDone);
            }
        });
        // The wait has no timeout, so this process stays until the redirect has finished.
        CoWaitForMultipleObjects(CwmoDefault, Infinite, 1, [redirectDone], out _);
    }

    [DllImport("kernel32.dll")]
    private static extern IntPtr CreateEvent(IntPtr eventAttributes,
        [MarshalAs(UnmanagedType.Bool)] bool bManualReset,
        [MarshalAs(UnmanagedType.Bool)] bool bInitialState, string? name);

    [DllImport("kernel32.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    private static extern bool SetEvent(IntPtr handle);

    [DllImport("ole32.dll")]
    private static extern uint CoWaitForMultipleObjects(uint flags, uint milliseconds, ulong handleCount,
        IntPtr[] handles, out uint index);

    private const uint CwmoDefault = 0;
    private const uint Infinite = 0xFFFFFFFF;
}
