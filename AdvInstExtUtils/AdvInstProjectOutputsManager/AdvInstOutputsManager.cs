/*
 * Turns solution and build events from Visual Studio into one ProjectOutputChanged event that
 * editors subscribe to. Project added, removed and renamed events come from the DTE's
 * SolutionEvents. OnBuildBegin stores the build action, and each later successful project build
 * then raises one change for every output group in OutputsToAdd. Active configuration changes
 * arrive through IVsUpdateSolutionEvents, registered with the solution build manager.
 * GetOutputFiles and GetProjectGuid let handlers look up a project's files and GUID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EnvDTE;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using ChangeReason = Selbedex.AdvInstExtUtils.AdvInstProjectOutputsManager.ProjectOutputChangeEventArgs.ChangeReason;

namespace Selbedex.AdvInstExtUtils.AdvInstProjectOutputsManager
{
	// Follows the solution's projects and their outputs for every open editor.
	public class AdvInstOutputsManager : IVsUpdateSolutionEvents
	{
		/// <summary>
		/// Used only by GetProjectGuid to turn a project's unique name into its hierarchy and then
		/// its GUID.
		/// </summary>
		private readonly IVsSolution mSolution;
		// kept, so that their events stay hooked
		private readonly SolutionEvents mSolutionEvents;
		private readonly BuildEvents mBuildEvents;
		/// <summary>
		/// Project-done events carry no build action, so the action is stored when each build
		/// begins and read when each project finishes.
		/// </summary>
		private vsBuildAction mBuildAction;

		public event EventHandler<ProjectOutputChangeEventArgs> ProjectOutputChanged;

		public AdvInstOutputsManager(DTE aDTE, IVsSolution aSolution, IVsSolutionBuildManager aBuildManager)
		{
			AutomationDTE = aDTE;
			mSolution = aSolution;
			// Starts with the single Built group; each successful project build raises one change
			// for each entry in this list.
			OutputsToAdd = new ProjectOutputsList { new ProjectOutput { OutputGroup = "Built" } };

			mSolutionEvents = aDTE.Events.SolutionEvents;
			mSolutionEvents.ProjectAdded += aProject => OnChange(ChangeReason.ProjectAdded, aProject, null);
			mSolutionEvents.ProjectRemoved += aProject => OnChange(ChangeReason.ProjectRemoved, aProject, null);
			mSolutionEvents.ProjectRenamed += SolutionEvents_ProjectRenamed;

			mBuildEvents = aDTE.Events.BuildEvents;
			mBuildEvents.OnBuildBegin += (aScope, aAction) => mBuildAction = aAction;
			mBuildEvents.OnBuildProjConfigDone += BuildEvents_OnBuildProjConfigDone;

			// Registers this object for active-configuration changes; the cookie is not stored.
			uint cookie;
			aBuildManager.AdviseUpdateSolutionEvents(this, out cookie);
		}

		public DTE AutomationDTE { get; private set; }

		public ProjectOutputsList OutputsToAdd { get; private set; }

		// the file URLs of an output group of a project's configuration
		public List<string> GetOutputFiles(Project aProject, string aConfigName, string aPlatformName, string aOutputGroup)
		{
			Configuration configuration = aProject.ConfigurationManager.Item(aConfigName, aPlatformName);
			// FileURLs comes back as an object array of strings; for example, two URLs give a list
			// of two strings in the same order.
			object[] fileUrls = (object[])configuration.OutputGroups.Item(aOutputGroup).FileURLs;
			return fileUrls.Cast<string>().ToList();
		}

		public Guid GetProjectGuid(Project aProject)
		{
			IVsHierarchy hierarchy;
			Guid projectGuid;
			// There are two shell lookups: the unique name gives the hierarchy, and the hierarchy
			// gives the GUID.
			mSolution.GetProjectOfUniqueName(aProject.UniqueName, out hierarchy);
			mSolution.GetGuidOfProject(hierarchy, out projectGuid);
			return projectGuid;
		}

		private void OnChange(ChangeReason aReason, Project aProject, string aOutputName)
		{
			if (ProjectOutputChanged != null)
				ProjectOutputChanged(this, new ProjectOutputChangeEventArgs(aReason, aProject, aOutputName));
		}

		private void SolutionEvents_ProjectRenamed(Project aProject, string aOldName)
		{
			// The old name is stored under the project's GUID before the event is raised, so
			// handlers can already read it; for example, "App/Old.csproj" is stored as "Old".
			OutputsToAdd.SetPreviousProjectInfo(GetProjectGuid(aProject),
				new ProjectInfo { ProjectFriendlyName = Path.GetFileNameWithoutExtension(aOldName) });
			OnChange(ChangeReason.ProjectRenamed, aProject, null);
		}

		private void BuildEvents_OnBuildProjConfigDone(string aProject, string aProjectConfig, string aPlatform, string aSolutionConfig, bool aSuccess)
		{
			if (!aSuccess)
				return;

			Project project = AutomationDTE.Solution.Item(aProject);
			// A clean reports OutputRemoved and any other action reports OutputUpdated; a failed
			// project build has already returned above and raises nothing.
			ChangeReason reason = mBuildAction == vsBuildAction.vsBuildActionClean ? ChangeReason.OutputRemoved : ChangeReason.OutputUpdated;
			foreach (ProjectOutput output in OutputsToAdd)
				OnChange(reason, project, output.OutputGroup);
		}

		#region IVsUpdateSolutionEvents

		public int OnActiveProjectCfgChange(IVsHierarchy pIVsHierarchy)
		{
			// No project is passed, so handlers get a null Project for this reason.
			OnChange(ChangeReason.ConfigurationChanged, null, null);
			return VSConstants.S_OK;
		}

		/// <summary>
		/// The remaining update callbacks have nothing to do and return S_OK.
		/// </summary>
		public int UpdateSolution_Begin(ref int pfCancelUpdate)
		{
			return VSConstants.S_OK;
		}

		public int UpdateSolution_Done(int fSucceeded, int fModified, int fCancelCommand)
		{
			return VSConstants.S_OK;
		}

		public int UpdateSolution_StartUpdate(ref int pfCancelUpdate)
		{
			return VSConstants.S_OK;
		}

		public int UpdateSolution_Cancel()
		{
			return VSConstants.S_OK;
		}
		#endregion
	}
}
