using System;
using Microsoft.UI.Xaml.Data;
using Ixdalor.Core.Models;

namespace Ixdalor.Features.FileBrowser;

/// <summary>
/// A row's Kind column: the Optimized Media kind when the row is a proxy, otherwise the entry's
/// own kind label.
/// </summary>
public sealed class EntryKindConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object? parameter, string language) =>
        value is FolderEntry entry ? OptimizeMediaRowStyle.KindText(entry) ?? entry.KindLabel : string.Empty;

    public object ConvertBack(object value, Type targetType, object? parameter, string language) =>
        throw new NotSupportedException();
}

/// <summary>
/// A row's Date modified column in the user's local time; entries without a date show an em dash.
/// </summary>
public sealed class DateModifiedConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object? parameter, string language) =>
        value is FolderEntry { DateModified: { } modified }
            ? modified.ToLocalTime().ToString("g")
            : "—";

    public object ConvertBack(object value, Type targetType, object? parameter, string language) =>
        throw new NotSupportedException();
}
