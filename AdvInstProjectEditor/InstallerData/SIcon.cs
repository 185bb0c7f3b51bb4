using System.ComponentModel;

namespace Selbedex.AdvInstProjectEditor
{
	// The product's icon, edited as its path in the Properties window.
	[TypeConverter(typeof(SIconConverter))]
	public struct SIcon
	{
		public string mPath;

		/// <summary>
		/// This is the text the Properties window shows; it is null while mPath is unset.
		/// </summary>
		public override string ToString()
		{
			return mPath;
		}
	}
}
