/*
 * Checks how AdvInstOutputsManager turns solution events, build events and shell callbacks into
 * ProjectOutputChanged events. Each test gets a fresh manager built on mocks. Its constructor
 * hooks the mocked SolutionEvents and BuildEvents, and every change it raises afterwards is
 * collected in mChanges in order. Tests then raise mock events and compare the recorded reasons,
 * projects and output names.
 */
using System;
using System.Collections.Generic;
using EnvDTE;
using Microsoft.VisualStudio.Shell.Interop;
using Moq;
using Selbedex.AdvInstExtUtils.AdvInstProjectOutputsManager;
using Xunit;
using ChangeReason = Selbedex.AdvInstExtUtils.AdvInstProjectOutputsManager.ProjectOutputChangeEventArgs.ChangeReason;

// The outputs manager, with Moq standing in for the DTE and the shell's solution services.
public class AdvInstOutputsManagerTests
{
	/// <summary>
	/// Mocking these interfaces lets Raise fire their events into the handlers the manager
	/// attaches.
	/// </summary>
	private readonly Mock<SolutionEvents> mSolutionEvents = new Mock<SolutionEvents>();
	private readonly Mock<BuildEvents> mBuildEvents = new Mock<BuildEvents>();
	private readonly Mock<DTE> mDTE = new Mock<DTE>();
	private readonly Mock<IVsSolution> mSolution = new Mock<IVsSolution>();
	private readonly Mock<IVsSolutionBuildManager> mBuildManager = new Mock<IVsSolutionBuildManager>();
	private readonly Mock<Project> mProject = new Mock<Project>();
	private readonly AdvInstOutputsManager mManager;
	private readonly List<ProjectOutputChangeEventArgs> mChanges = new List<ProjectOutputChangeEventArgs>();

	public AdvInstOutputsManagerTests()
	{
		// Recursive setups make Moq create the intermediate Events object, so
		// aDTE.Events.SolutionEvents and aDTE.Events.BuildEvents return these mocks.
		mDTE.Setup(aDTE => aDTE.Events.SolutionEvents).Returns(mSolutionEvents.Object);
		mDTE.Setup(aDTE => aDTE.Events.BuildEvents).Returns(mBuildEvents.Object);
		// Build-done events name the project by this unique name, and the manager resolves it
		// through Solution.Item.
		mDTE.Setup(aDTE => aDTE.Solution.Item("App\\App.csproj")).Returns(mProject.Object);
		mManager = new AdvInstOutputsManager(mDTE.Object, mSolution.Object, mBuildManager.Object);
		mManager.ProjectOutputChanged += (aSender, aArgs) => mChanges.Add(aArgs);
	}

	[Fact]
	public void SolutionEventsBecomeProjectChanges()
	{
		mSolutionEvents.Raise(aEvents => aEvents.ProjectAdded += null, mProject.Object);
		mSolutionEvents.Raise(aEvents => aEvents.ProjectRemoved += null, mProject.Object);

		Assert.Equal(new[] { ChangeReason.ProjectAdded, ChangeReason.ProjectRemoved }, mChanges.ConvertAll(aChange => aChange.Reason));
		Assert.All(mChanges, aChange => Assert.Same(mProject.Object, aChange.Project));
	}

	[Fact]
	public void RenameCarriesThePreviousFriendlyName()
	{
		IVsHierarchy hierarchy = new Mock<IVsHierarchy>().Object;
		Guid projectGuid = Guid.NewGuid();
		// The rename handler and the assertion both look up the GUID. Both shell calls are
		// therefore set up to hand back the same hierarchy and GUID through their out parameters.
		mProject.Setup(aProject => aProject.UniqueName).Returns("App/New.csproj");
		mSolution.Setup(aSolution => aSolution.GetProjectOfUniqueName("App/New.csproj", out hierarchy)).Returns(0);
		mSolution.Setup(aSolution => aSolution.GetGuidOfProject(hierarchy, out projectGuid)).Returns(0);

		mSolutionEvents.Raise(aEvents => aEvents.ProjectRenamed += null, mProject.Object, "App/Old.csproj");

		ProjectOutputChangeEventArgs change = Assert.Single(mChanges);
		Assert.Equal(ChangeReason.ProjectRenamed, change.Reason);
		// The friendly name drops the folder and extension: App/Old.csproj becomes Old.
		Assert.Equal("Old", mManager.OutputsToAdd.GetPreviousProjectInfo(mManager.GetProjectGuid(change.Project)).ProjectFriendlyName);
	}

	[Fact]
	public void SuccessfulBuildUpdatesTheOutputsAndCleanRemovesThem()
	{
		mBuildEvents.Raise(aEvents => aEvents.OnBuildBegin += null, vsBuildScope.vsBuildScopeSolution, vsBuildAction.vsBuildActionBuild);
		// The failed build raises nothing. Only the two successful ones are recorded: the first
		// after a build began, the second after a clean began.
		mBuildEvents.Raise(aEvents => aEvents.OnBuildProjConfigDone += null, "App\\App.csproj", "Debug", "Any CPU", "Debug", false);
		mBuildEvents.Raise(aEvents => aEvents.OnBuildProjConfigDone += null, "App\\App.csproj", "Debug", "Any CPU", "Debug", true);
		mBuildEvents.Raise(aEvents => aEvents.OnBuildBegin += null, vsBuildScope.vsBuildScopeSolution, vsBuildAction.vsBuildActionClean);
		mBuildEvents.Raise(aEvents => aEvents.OnBuildProjConfigDone += null, "App\\App.csproj", "Debug", "Any CPU", "Debug", true);

		Assert.Equal(new[] { ChangeReason.OutputUpdated, ChangeReason.OutputRemoved }, mChanges.ConvertAll(aChange => aChange.Reason));
		Assert.All(mChanges, aChange => Assert.Same(mProject.Object, aChange.Project));
		// Each change carries Built, the only group OutputsToAdd starts with.
		Assert.All(mChanges, aChange => Assert.Equal("Built", aChange.OutputName));
	}

	[Fact]
	public void ActiveConfigurationChangeIsHeardFromTheBuildManager()
	{
		uint cookie;
		// Checks that the constructor advised the build manager with the manager itself.
		mBuildManager.Verify(aBuildManager => aBuildManager.AdviseUpdateSolutionEvents(mManager, out cookie));

		((IVsUpdateSolutionEvents)mManager).OnActiveProjectCfgChange(null);

		Assert.Equal(ChangeReason.ConfigurationChanged, Assert.Single(mChanges).Reason);
	}

	[Fact]
	public void OutputFilesAreTheGroupsFileUrls()
	{
		// A recursive setup through ConfigurationManager, OutputGroups and FileURLs.
		// GetOutputFiles casts this object array to strings and keeps their order.
		mProject.Setup(aProject => aProject.ConfigurationManager.Item("Release", "x64").OutputGroups.Item("Built").FileURLs)
			.Returns(new object[] { "file:///C:/App/bin/App.exe", "file:///C:/App/bin/App.dll" });

		Assert.Equal(new[] { "file:///C:/App/bin/App.exe", "file:///C:/App/bin/App.dll" },
			mManager.GetOutputFiles(mProject.Object, "Release", "x64", "Built"));
	}
}
