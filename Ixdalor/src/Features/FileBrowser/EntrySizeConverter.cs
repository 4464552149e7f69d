using System;
using Microsoft.UI.Xaml.Data;
using Ixdalor.Core.Models;

namespace Ixdalor.Features.FileBrowser
{
    /// <summary>
    /// A row's Size column: the device's size when the row carries one
    /// (Optimized Media), otherwise the cloud file's size, humanized to one
    /// decimal. Directories show an em dash.
    /// </summary>
    public sealed class EntrySizeConverter : IValueConverter
    {
        private static readonly string[] Units = { "bytes", "KB", "MB", "GB", "TB", "PB" };

        public object Convert(object value, Type targetType, object? parameter, string language)
        {
            // A device-side size from Optimized Media wins over everything, including the
            // directory and zero-size checks below.
            if (value is FolderEntry e && OptimizeMediaRowStyle.SizeText(e) is { } deviceSize)
            {
                return deviceSize;
            }
            // Zero or negative sizes show the dash rather than "0 bytes".
            if (value is not FolderEntry entry || entry.IsDirectory || entry.Size <= 0)
            {
                return "—";
            }

            double size = entry.Size;
            int unit = 0;
            // Decimal steps of 1000, capped at PB. For example, 1,536,000 bytes gives 1.536 MB,
            // shown as "1.5 MB"; 1000 bytes shows "1 KB".
            while (size >= 1000 && unit < Units.Length - 1)
            {
                size /= 1000;
                unit++;
            }
            // Byte counts print the raw integer so there is no stray decimal formatting.
            return unit == 0
                ? $"{entry.Size} {Units[unit]}"
                : $"{size:0.#} {Units[unit]}";
        }

        public object ConvertBack(object value, Type targetType, object? parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
