namespace Selbedex.AdvInstExtUtils.AdvInstProjectOutputsManager
{
	// What a project was before it was renamed.
	public class ProjectInfo
	{
		/// <summary>
		/// The old name without folder or extension, compared with the Project attribute of files
		/// in the .aip.
		/// </summary>
		public string ProjectFriendlyName { get; set; }
	}
}
