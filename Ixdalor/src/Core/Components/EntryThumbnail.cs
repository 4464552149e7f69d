namespace Ixdalor.Core.Components;

using Microsoft.UI.Xaml.Media.Imaging;
using Ixdalor.Core.Models;
using Ixdalor.Services;

// Shared thumbnail resolution for an entry — the one place that decides how a row's
// preview is fetched, so callers can't drift apart. Three paths:
//   1. backend-shipped thumbnail URL → loaded through the authenticated image loader;
//   2. otherwise the entry's own addressable SRI → resolved through the local helper;
//   3. neither → null, so the caller falls back to its file-type icon.
internal static class EntryThumbnail
{
    public static async Task<BitmapImage?> LoadAsync(FolderEntry entry, uint width, HelperClient? client)
    {
        // A backend URL wins even when a helper client is present; the helper path is only tried
        // without one.
        if (entry.ThumbnailUrl is { } url)
            return await AuthenticatedImageLoader.LoadAsync(url);

        // Every condition must hold: a helper client, an addressable SRI and bytes actually
        // returned. If any is missing, the result is null.
        if (client is not null && entry.AddressableSri is { } sri && await ThumbnailService.Shared.GetBytesAsync(sri, width, client) is { } bytes)
            return await BitmapImageFactory.FromBytesAsync(bytes);

        return null;
    }
}
