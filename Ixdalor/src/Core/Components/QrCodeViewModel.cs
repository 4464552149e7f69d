using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Media.Imaging;
using Ixdalor.Core.Logging;
using Windows.Storage.Pickers;
using Windows.Storage.Streams;
using WinRT.Interop;

namespace Ixdalor.Core.Components;

// View model for the “Share via QR code” invite. Encapsulates the asynchronous render/decode lifecycle
// (so a discarded render — Retry while one is in flight — can never clobber the newer image), the
// clipboard Copy, the Save-PNG download, and the retry. Owned by its view: the host sets Shared (fires
// after a successful Copy/Download) and WindowHandle (for the save picker), then drives
// PrepareIfNeeded / TryCopyImageAsync / DownloadAsync / Retry.
public sealed partial class QrCodeViewModel : ObservableObject
{
    private const string LogCategory = "QrCodeViewModel";

    public enum QrState
    {
        Idle,
        Generating,
        Ready,
        Failed,
    }

    private readonly string _url;
    private readonly string _downloadFileName;
    private readonly DispatcherQueue _dispatcher;

    // Render generation counter. Bumped on each render; an awaited render posts back via the
    // dispatcher and drops the result if a newer render started in the meantime.
    private int _generation;

    // Cached PNG bytes behind the bitmap, reused for Copy. Null until a successful render.
    private byte[] _displayPng;

    public QrState State { get; private set; }

    // Decode-backed image of the QR code; null until the first successful render.
    [ObservableProperty]
    public partial BitmapImage Image { get; private set; }

    // Last download failure message; null otherwise.
    [ObservableProperty]
    public partial string DownloadError { get; private set; }

    // Invoked after a successful Copy/Download so the page can close the flyout.
    public Action Shared { get; set; }

    // The WinUI window handle, for the save picker. Must be set by the host before Download is used.
    public nint WindowHandle { get; set; }

    public QrCodeViewModel(string url, string downloadFileName)
    {
        _url = url;
        _downloadFileName = downloadFileName;

        // Captured here (on the view's UI thread) so PrepareIfNeeded can post the decode back.
        _dispatcher = DispatcherQueue.GetForCurrentThread();
    }

    // Generate the QR in the background and decode it into the bitmap; no-op on revisits / if a render is
    // already in flight. Safe to call on every flyout open.
    public void PrepareIfNeeded()
    {
        // Only Idle starts a render, so Generating, Ready and Failed all return here; Retry is the
        // one path that puts State back to Idle first.
        if (State != QrState.Idle) return;

        State = QrState.Generating;

        // Each render takes the next generation number, e.g. a first render gets 1 and a Retry
        // while it runs gets 2, so when render 1 posts back with 1 != 2 it is dropped.
        int generation = ++_generation;
        string url = _url;

        // Rendering runs on a thread-pool thread; only the bytes cross back, because the
        // BitmapImage and the observable properties must be touched on the UI thread through the
        // captured dispatcher.
        _ = Task.Run(() =>
        {
            byte[] bytes = QrCode.RenderDisplayPng(url);

            _dispatcher.TryEnqueue(async () =>
            {
                // Stale (a newer render started while this one was in flight) — drop the result.
                if (generation != _generation) return;

                // A null result from the renderer means failure; it leaves Image and _displayPng
                // as they were.
                if (bytes == null)
                {
                    State = QrState.Failed;
                    IxdalorLog.Warn(LogCategory, "QR render returned null", "PrepareIfNeeded");
                    return;
                }

                try
                {
                    BitmapImage decoded = await DecodeAsync(bytes);

                    // Image and the cached bytes are set together only after the decode succeeds,
                    // so Copy never sends bytes that differ from the image on screen.
                    Image = decoded;
                    _displayPng = bytes;
                    State = QrState.Ready;
                }
                catch (Exception ex)
                {
                    // Failed is final until Retry; later PrepareIfNeeded calls will not try again
                    // on their own.
                    State = QrState.Failed;
                    IxdalorLog.Warn(LogCategory, $"QR decode failed: {ex.Message}", "PrepareIfNeeded");
                }
            });
        });
    }

    // Copy the QR image to the clipboard. Returns whether it actually did, so the caller only closes the
    // flyout on success — on failure (no image yet, clipboard failure) the invite stays open for a retry.
    public async Task<bool> TryCopyImageAsync()
    {
        // Before the first successful render there is nothing to copy; returning false keeps the
        // flyout open.
        if (_displayPng == null) return false;

        try
        {
            InMemoryRandomAccessStream memStream = new InMemoryRandomAccessStream();

            // Disposing the writer also closes the output stream taken at offset 0, while
            // memStream itself stays open for the clipboard reference.
            using (DataWriter dataWriter = new DataWriter(memStream.GetOutputStreamAt(0)))
            {
                dataWriter.WriteBytes(_displayPng);
                await dataWriter.StoreAsync();
                await dataWriter.FlushAsync();
            }

            Windows.ApplicationModel.DataTransfer.DataPackage dataPackage = new Windows.ApplicationModel.DataTransfer.DataPackage();
            dataPackage.SetBitmap(Windows.Storage.Streams.RandomAccessStreamReference.CreateFromStream(memStream));

            Windows.ApplicationModel.DataTransfer.Clipboard.SetContent(dataPackage);

            // Shared is raised only after SetContent returns, so the flyout closes only when the
            // clipboard accepted the package.
            Shared?.Invoke();
            return true;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"QR copy failed: {ex.Message}", "TryCopyImageAsync");
            return false;
        }
    }

    // Reset to idle and re-render.
    public void Retry()
    {
        State = QrState.Idle;
        PrepareIfNeeded();
    }

    // Save the QR PNG via a save-file picker. Initial location is Documents (the user picks where it
    // actually goes). Renders a fresh 1024 px export variant for saving.
    public async Task DownloadAsync()
    {
        // An earlier error is cleared at the start, so a message is shown only for this attempt.
        DownloadError = null;

        string url = _url;
        // The export render is made fresh on every download and is not cached in _displayPng, so
        // each save costs a new 1024 px render.
        byte[] bytes = await Task.Run(() => QrCode.RenderExportPng(url, 1024));

        if (bytes == null)
        {
            DownloadError = "Couldn’t generate the QR code.";
            IxdalorLog.Warn(LogCategory, "QR PNG export returned null", "DownloadAsync");
            return;
        }

        FileSavePicker picker = new FileSavePicker
        {
            SuggestedStartLocation = PickerLocationId.DocumentsLibrary,
            SuggestedFileName = _downloadFileName,
        };

        picker.FileTypeChoices.Add("PNG image", new System.Collections.Generic.List<string> { ".png" });

        // A desktop WinUI app must bind the picker to a window before showing it; WindowHandle has
        // to be set by this point or the picker call fails and ends up in the catch below.
        InitializeWithWindow.Initialize(picker, WindowHandle);

        Windows.Storage.StorageFile file;

        try
        {
            file = await picker.PickSaveFileAsync();
        }
        catch (Exception ex)
        {
            DownloadError = "Couldn’t save the QR code.";
            IxdalorLog.Warn(LogCategory, $"QR save picker failed: {ex.Message}", "DownloadAsync");
            return;
        }

        // A null file means the user cancelled the picker; this is not treated as an error and
        // Shared is not raised.
        if (file == null) return;

        try
        {
            await Windows.Storage.FileIO.WriteBytesAsync(file, bytes);
            Shared?.Invoke();
        }
        catch (Exception ex)
        {
            DownloadError = "Couldn’t save the QR code.";
            IxdalorLog.Warn(LogCategory, $"QR write failed: {ex.Message}", "DownloadAsync");
        }
    }

    private static async Task<BitmapImage> DecodeAsync(byte[] bytes)
    {
        BitmapImage image = new BitmapImage();

        InMemoryRandomAccessStream stream = new InMemoryRandomAccessStream();

        try
        {
            // The writer is detached instead of disposed, because disposing it would also close
            // the stream that is read below.
            DataWriter writer = new DataWriter(stream);

            writer.WriteBytes(bytes);

            await writer.StoreAsync();
            await writer.FlushAsync();

            // DetachStream releases the writer's hold so the stream can be rewound and read.
            writer.DetachStream();

            // Writing leaves the position at the end; without the rewind SetSourceAsync would read
            // from the end and get no data.
            stream.Seek(0);

            await image.SetSourceAsync(stream);

            return image;
        }
        finally
        {
            // The stream is disposed once SetSourceAsync has completed, on success and on failure
            // alike.
            stream.Dispose();
        }
    }
}
