using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Ixdalor.Core.Models;

namespace Ixdalor.Features.FileBrowser;

/// <summary>
/// The Optimized Media look of a row, one converter per property the listings bind; each hands the
/// entry to <see cref="OptimizeMediaRowStyle"/>. Non-entries get the plain look.
/// </summary>
public sealed class OptimizedNameBrushConverter : IValueConverter
{
    public object? Convert(object value, Type targetType, object? parameter, string language) =>
        value is FolderEntry entry ? OptimizeMediaRowStyle.NameBrush(entry) : null;

    public object ConvertBack(object value, Type targetType, object? parameter, string language) =>
        throw new NotSupportedException();
}

public sealed class OptimizedColumnBrushConverter : IValueConverter
{
    public object? Convert(object value, Type targetType, object? parameter, string language) =>
        value is FolderEntry entry ? OptimizeMediaRowStyle.ColumnBrush(entry) : null;

    public object ConvertBack(object value, Type targetType, object? parameter, string language) =>
        throw new NotSupportedException();
}

public sealed class OptimizedRowBackgroundConverter : IValueConverter
{
    public object? Convert(object value, Type targetType, object? parameter, string language) =>
        value is FolderEntry entry ? OptimizeMediaRowStyle.RowBackground(entry) : null;

    public object ConvertBack(object value, Type targetType, object? parameter, string language) =>
        throw new NotSupportedException();
}

public sealed class OptimizedBoltVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object? parameter, string language) =>
        value is FolderEntry entry && OptimizeMediaRowStyle.ShowsBolt(entry) ? Visibility.Visible : Visibility.Collapsed;

    public object ConvertBack(object value, Type targetType, object? parameter, string language) =>
        throw new NotSupportedException();
}

public sealed class OptimizedEncodingVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object? parameter, string language) =>
        value is FolderEntry entry && OptimizeMediaRowStyle.ShowsEncoding(entry) ? Visibility.Visible : Visibility.Collapsed;

    public object ConvertBack(object value, Type targetType, object? parameter, string language) =>
        throw new NotSupportedException();
}

public sealed class OptimizedChipVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object? parameter, string language) =>
        value is FolderEntry entry && OptimizeMediaRowStyle.ShowsChip(entry) ? Visibility.Visible : Visibility.Collapsed;

    public object ConvertBack(object value, Type targetType, object? parameter, string language) =>
        throw new NotSupportedException();
}
