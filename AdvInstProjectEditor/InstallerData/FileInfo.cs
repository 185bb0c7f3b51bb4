namespace Selbedex.AdvInstProjectEditor
{
	// A file of the project, as the view lists it.
	public class FileInfo
	{
		/// <summary>
		/// Shares its name with System.IO.FileInfo; qualify it where both namespaces are imported.
		/// </summary>
		public string Name { get; set; }
		public string Path { get; set; }
		public string SourcePath { get; set; }
		public string ProjectName { get; set; }
		public string ProjectOutputGroup { get; set; }
	}
}
