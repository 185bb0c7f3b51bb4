/*
 * Sets up the package with one outputs manager that every editor pane shares, and the editor
 * factory for .aip files.
 */
using System.Runtime.InteropServices;
using EnvDTE;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Selbedex.AdvInstExtUtils.AdvInstProjectOutputsManager;

namespace Selbedex.AdvInstProjectEditor
{
	// The package: opens .aip files in the editor and follows the solution's project outputs for every open editor.
	[PackageRegistration(UseManagedResourcesOnly = true)]
	[ProvideEditorFactory(typeof(AIPEditorFactory), 101)]
	[ProvideEditorExtension(typeof(AIPEditorFactory), ".aip", 50)]
	[ProvideEditorLogicalView(typeof(AIPEditorFactory), LogicalViewID.Primary)]
	[Guid(GuidList.guidAdvInstProjectEditorPkgString)]
	public sealed class AdvInstProjectEditorPackage : Package
	{
		internal AdvInstOutputsManager OutputsManager { get; private set; }

		protected override void Initialize()
		{
			base.Initialize();
			// The manager is created before the factory is registered, because each pane the
			// factory creates subscribes to it when it is constructed.
			OutputsManager = new AdvInstOutputsManager((DTE)GetService(typeof(DTE)),
				(IVsSolution)GetService(typeof(SVsSolution)),
				(IVsSolutionBuildManager)GetService(typeof(SVsSolutionBuildManager)));
			RegisterEditorFactory(new AIPEditorFactory(this));
		}
	}
}
