using System;
using System.ComponentModel;
using System.Globalization;

namespace Selbedex.AdvInstProjectEditor
{
	// SIcon from the text of the Properties window; back to text through SIcon.ToString().
	public class SIconConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string path = value as string;
			// Any string is taken as the path as given.
			if (path != null)
				return new SIcon { mPath = path };
			// Types other than string go to the base converter, which raises
			// NotSupportedException.
			return base.ConvertFrom(context, culture, value);
		}
	}
}
