using System.Windows;

namespace Selbedex.AdvInstProjectEditor
{
	// A build of the project; it has no commands of its own.
	public class AIPBuildData : AIPBaseData
	{
		public AIPBuildData(string fileName, string buildName, UIElement view) : base(view)
		{
			// Set on the field, so the virtual FileName setter does not run. This type has no
			// commands, so reading and writing do nothing.
			mFileName = fileName;
			BuildName = buildName;
		}

		public string BuildName { get; private set; }

		protected override void SetMember(int position, string value)
		{
		}

		protected override string GetMember(int position)
		{
			return null;
		}
	}
}
