using System;

namespace Selbedex.AdvInstExtUtils
{
	public static class UriExtensions
	{
		// the file that a file URL names
		public static System.IO.FileInfo ToFileInfo(this Uri aUri)
		{
			return new System.IO.FileInfo(aUri.LocalPath);
		}
	}
}
