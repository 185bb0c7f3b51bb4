namespace Selbedex.AdvInstExtUtils.AdvInstProjectOutputsManager
{
	// An output group of the projects that the editors add, such as "Built", the primary output.
	public class ProjectOutput
	{
		/// <summary>
		/// Looked up among the configuration's output groups and stored in the OutputGroup
		/// attribute of each added file.
		/// </summary>
		public string OutputGroup { get; set; }
	}
}
