/*
 * Maps a bound boolean to an opacity: true gives full 1.0, and anything else (false, null or a
 * non-bool) dims to 0.4. Converting back is not supported.
 */
using System;
using Microsoft.UI.Xaml.Data;

namespace Ixdalor.Converters;

public sealed class RowEnabledOpacityConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, string language)
	{
		if (value is bool b && b)
		{
			return 1.0;
		}
		return 0.4;
	}

	public object ConvertBack(object value, Type targetType, object parameter, string language)
	{
		throw new NotSupportedException();
	}
}
