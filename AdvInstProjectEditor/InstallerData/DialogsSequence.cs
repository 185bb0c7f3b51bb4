using System.Collections.Generic;

namespace Selbedex.AdvInstProjectEditor
{
	// A sequence of install dialogs, with its dialogs' names.
	public class DialogsSequence
	{
		public string SequenceName { get; set; }
		/// <summary>
		/// Get-only and never null; callers fill it in place.
		/// </summary>
		public List<string> DialogsList { get; } = new List<string>();
	}
}
