namespace Ixdalor.Core.Components;

using System.Runtime.InteropServices.WindowsRuntime;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.Storage.Streams;

// `BitmapSource.SetSourceAsync` requires an IRandomAccessStream, not an in-memory
// byte[] — this writes the bytes to a memory stream and hands it across. One shared
// helper for every place a service returns raw image bytes (thumbnails).
internal static class BitmapImageFactory
{
    /// <summary>
    /// An empty array still goes through to SetSourceAsync.
    /// </summary>
    public static async Task<BitmapImage?> FromBytesAsync(byte[] bytes)
    {
        var image = new BitmapImage();
        using var stream = new InMemoryRandomAccessStream();
        await stream.WriteAsync(bytes.AsBuffer());
        // The write leaves the position at the end of the data, so it is rewound to the start
        // before the image reads from it.
        stream.Seek(0);
        await image.SetSourceAsync(stream);
        return image;
    }
}
