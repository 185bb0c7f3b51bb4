/*
 * Carries one change from the outputs manager to its subscribers: its reason, its project and, for
 * output changes, the output group name.
 */
using System;
using EnvDTE;

namespace Selbedex.AdvInstExtUtils.AdvInstProjectOutputsManager
{
	public class ProjectOutputChangeEventArgs : EventArgs
	{
		/// <summary>
		/// ConfigurationChanged comes with a null Project; only OutputUpdated and OutputRemoved
		/// carry an OutputName.
		/// </summary>
		public enum ChangeReason
		{
			ProjectAdded,
			ProjectRemoved,
			ProjectRenamed,
			OutputUpdated,
			OutputRemoved,
			ConfigurationChanged
		}

		public ProjectOutputChangeEventArgs(ChangeReason aReason, Project aProject, string aOutputName)
		{
			Reason = aReason;
			Project = aProject;
			OutputName = aOutputName;
		}

		public ChangeReason Reason { get; set; }
		public Project Project { get; private set; }
		public string OutputName { get; private set; }
	}
}
