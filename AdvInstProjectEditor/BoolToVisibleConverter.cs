/*
 * Value converter, usable straight from XAML as a markup extension, that turns a boolean into
 * Visible or Hidden. Every markup use shares one lazily created instance, and converting back is
 * refused.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Globalization;

namespace Selbedex.AdvInstProjectEditor
{
	class BoolToVisibleConverter : MarkupExtension, IValueConverter
	{
		private static BoolToVisibleConverter _converter;

		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			return _converter ?? (_converter = new BoolToVisibleConverter());
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// The value is unboxed, so null or a non-boolean throws. False gives Hidden, which
			// keeps the element's layout space.
			if ((Boolean)value)
				return Visibility.Visible;
			else
				return Visibility.Hidden;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
