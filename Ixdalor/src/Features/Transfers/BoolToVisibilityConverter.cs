using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace Ixdalor.Features.Transfers;

/// <summary>
/// Bool → Visibility converter: true is Visible, anything else Collapsed;
/// ConvertBack maps Visible back to true.
/// </summary>
public sealed class BoolToVisibilityConverter : IValueConverter
{
    /// <summary>
    /// Only a boxed true maps to Visible; null, false and non-bool values collapse.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, string language) =>
        value is true ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// Collapsed or any non-Visibility value converts back to false.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        value is Visibility v && v == Visibility.Visible;
}
