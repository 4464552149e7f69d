/*
 * Turns a file name into a cache key and returns the icon cached under it; the key is the
 * lower-cased extension without its dot, or one shared key for folders. On a miss it asks the
 * shell for a large type icon by attributes only. It then converts the returned icon handle
 * through its color bitmap into a top-down 32-bit pixel buffer, premultiplies it and writes it
 * into a WriteableBitmap. Every native handle obtained along the way is released in a finally
 * block.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Ixdalor.Core.Logging;
using Windows.Storage.Streams;

namespace Ixdalor.Services
{
    /// <summary>Shell type icons keyed by extension (or one shared key for folders), looked up once and cached.</summary>
    public static class ShellIconService
    {
        private const string LogCategory = "ShellIconService";

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern nint SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [DllImport("user32.dll")]
        private static extern bool GetIconInfo(nint hIcon, out ICONINFO piconinfo);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(nint hIcon);

        [DllImport("user32.dll")]
        private static extern nint GetDC(nint hWnd);

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(nint hWnd, nint hDC);

        [DllImport("gdi32.dll")]
        private static extern int GetObject(nint hgdiobj, int cbBuffer, ref BITMAP lpvObject);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(nint hObject);

        [DllImport("gdi32.dll")]
        private static extern int GetDIBits(nint hdc, nint hbmp, uint uStartScan, uint cScanLines,
            [Out] byte[] lpvBits, ref BITMAPINFO lpbi, uint uUsage);

        private const uint SHGFI_ICON            = 0x000000100;
        /// <summary>
        /// This flag is zero, so OR-ing it in only documents that the default large size is wanted.
        /// </summary>
        private const uint SHGFI_LARGEICON       = 0x000000000;
        private const uint SHGFI_USEFILEATTRIBUTES = 0x000000010;
        private const uint FILE_ATTRIBUTE_NORMAL = 0x00000080;
        private const uint FILE_ATTRIBUTE_DIRECTORY = 0x00000010;
        private const uint BI_RGB = 0;
        private const uint DIB_RGB_COLORS = 0;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SHFILEINFO
        {
            public nint hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct ICONINFO
        {
            public bool fIcon;
            public int xHotspot, yHotspot;
            public nint hbmMask, hbmColor;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct BITMAP
        {
            public int bmType, bmWidth, bmHeight, bmWidthBytes;
            public ushort bmPlanes, bmBitsPixel;
            public nint bmBits;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct BITMAPINFOHEADER
        {
            public uint biSize;
            public int biWidth, biHeight;
            public ushort biPlanes, biBitCount;
            public uint biCompression, biSizeImage;
            public int biXPelsPerMeter, biYPelsPerMeter;
            public uint biClrUsed, biClrImportant;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct BITMAPINFO
        {
            public BITMAPINFOHEADER bmiHeader;
            /// <summary>
            /// At 32 bits with BI_RGB no color table is used, so this single slot only fills out
            /// the structure passed to GetDIBits.
            /// </summary>
            public uint bmiColors;
        }

        /// <summary>
        /// A null result is cached as well, so a type whose lookup failed is not retried for the
        /// life of the process; the dictionary is shared static state with no locking.
        /// </summary>
        private static readonly Dictionary<string, ImageSource?> Cache = new();
        private const string DirectoryKey = "<dir>";

        public static ImageSource? GetTypeIcon(string fileName, bool isDirectory)
        {
            // For example, "Report.PDF" gives "pdf" and ".gitignore" gives "gitignore", while a
            // name with no extension gives "", so all extensionless files share one entry.
            string key = isDirectory ? DirectoryKey : Path.GetExtension(fileName).TrimStart('.').ToLowerInvariant();
            if (Cache.TryGetValue(key, out var cached)) return cached;

            ImageSource? icon = null;
            try { icon = LoadIcon(key, isDirectory); }
            catch (Exception ex) { IxdalorLog.Warn(LogCategory, $"Icon lookup failed for '{key}': {ex.Message}"); }
            Cache[key] = icon;
            return icon;
        }

        /// <summary>Looks up the icon by name and attributes only (SHGFI_USEFILEATTRIBUTES), so the path need not exist.</summary>
        private static ImageSource? LoadIcon(string extKey, bool isDirectory)
        {
            string path = isDirectory ? "folder" : "file." + extKey;
            uint attrs = isDirectory ? FILE_ATTRIBUTE_DIRECTORY : FILE_ATTRIBUTE_NORMAL;
            var info = new SHFILEINFO();
            // Returns null when the call fails or hands back no icon; otherwise the caller owns
            // the icon handle, hence DestroyIcon in the finally even when conversion throws.
            if (SHGetFileInfo(path, attrs, ref info, (uint)Marshal.SizeOf<SHFILEINFO>(),
                    SHGFI_ICON | SHGFI_LARGEICON | SHGFI_USEFILEATTRIBUTES) == 0 || info.hIcon == 0)
                return null;
            try { return HiconToBitmap(info.hIcon); }
            finally { DestroyIcon(info.hIcon); }
        }

        /// <summary>Copies an icon's 32-bit color bitmap into a WriteableBitmap as premultiplied BGRA.</summary>
        private static WriteableBitmap? HiconToBitmap(nint hIcon)
        {
            // GetIconInfo creates new mask and color bitmaps owned by the caller, which the outer
            // finally deletes; an icon with no color bitmap makes GetObject fail and yields null.
            if (!GetIconInfo(hIcon, out var ii)) return null;
            try
            {
                var bm = new BITMAP();
                if (GetObject(ii.hbmColor, Marshal.SizeOf<BITMAP>(), ref bm) == 0 || bm.bmWidth <= 0 || bm.bmHeight <= 0)
                    return null;
                int w = bm.bmWidth, h = bm.bmHeight;

                var header = new BITMAPINFOHEADER
                {
                    biSize = (uint)Marshal.SizeOf<BITMAPINFOHEADER>(),
                    biWidth = w, biHeight = -h, // negative → top-down row order
                    biPlanes = 1, biBitCount = 32, biCompression = BI_RGB,
                };
                var bmi = new BITMAPINFO { bmiHeader = header };
                // Four bytes per pixel with no row padding, since 32-bit rows are always a
                // multiple of four bytes; a 32×32 icon needs 4096 bytes.
                var pixels = new byte[w * h * 4];
                // The screen DC only serves GetDIBits' format conversion and is released straight
                // after.
                nint dc = GetDC(nint.Zero);
                try { if (GetDIBits(dc, ii.hbmColor, 0, (uint)h, pixels, ref bmi, DIB_RGB_COLORS) == 0) return null; }
                finally { ReleaseDC(nint.Zero, dc); }

                // Premultiply the color channels by alpha, as WriteableBitmap expects.
                for (int i = 0; i < pixels.Length; i += 4)
                {
                    byte a = pixels[i + 3];
                    // Fully opaque pixels are already premultiplied. For example, blue 200 at
                    // alpha 128 becomes 200*128/255 = 100 with integer division, and alpha 0
                    // zeroes all three channels.
                    if (a == 255) continue;
                    pixels[i]     = (byte)(pixels[i]     * a / 255);
                    pixels[i + 1] = (byte)(pixels[i + 1] * a / 255);
                    pixels[i + 2] = (byte)(pixels[i + 2] * a / 255);
                }

                var wb = new WriteableBitmap(w, h);
                // GetDIBits lays bytes out as blue, green, red, alpha, the same order the
                // PixelBuffer uses, so the array is copied unchanged.
                using (var s = wb.PixelBuffer.AsStream())
                    s.Write(pixels, 0, pixels.Length);
                return wb;
            }
            finally
            {
                if (ii.hbmColor != nint.Zero) DeleteObject(ii.hbmColor);
                if (ii.hbmMask != nint.Zero) DeleteObject(ii.hbmMask);
            }
        }
    }
}
