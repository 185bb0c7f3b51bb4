using System;
using System.Collections.Generic;

namespace Selbedex.AdvInstExtUtils.AdvInstProjectOutputsManager
{
	// The output groups to add, and what each renamed project was before, by its GUID.
	public class ProjectOutputsList : List<ProjectOutput>
	{
		private readonly Dictionary<Guid, ProjectInfo> mPreviousProjectInfos = new Dictionary<Guid, ProjectInfo>();

		public ProjectInfo GetPreviousProjectInfo(Guid aProjectGuid)
		{
			// Throws KeyNotFoundException for a GUID that was never renamed. Entries are never
			// removed, and a later rename overwrites the earlier one.
			return mPreviousProjectInfos[aProjectGuid];
		}

		public void SetPreviousProjectInfo(Guid aProjectGuid, ProjectInfo aProjectInfo)
		{
			mPreviousProjectInfos[aProjectGuid] = aProjectInfo;
		}
	}
}
