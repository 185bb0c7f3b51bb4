/*
 * Creates the editor for an .aip document when the shell asks and returns one AIPEditorPane as
 * both view and data. Existing document data is reused only when it is already this editor's pane.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using IOleServiceProvider = Microsoft.VisualStudio.OLE.Interop.IServiceProvider;

namespace Selbedex.AdvInstProjectEditor
{
	// Creates the editor pane of an .aip file; it is both the document's view and its data.
	[Guid(GuidList.guidAdvInstProjectEditorEditorFactoryString)]
	public sealed class AIPEditorFactory : IVsEditorFactory
	{
		private readonly AdvInstProjectEditorPackage mPackage;

		public AIPEditorFactory(AdvInstProjectEditorPackage aPackage)
		{
			mPackage = aPackage;
		}

		public int CreateEditorInstance(uint grfCreateDoc, string pszMkDocument, string pszPhysicalView, IVsHierarchy pvHier,
			uint itemid, IntPtr punkDocDataExisting, out IntPtr ppunkDocView, out IntPtr ppunkDocData,
			out string pbstrEditorCaption, out Guid pguidCmdUI, out int pgrfCDW)
		{
			// Every out parameter gets a value first, so the early incompatible-data return leaves
			// none of them unset.
			ppunkDocView = IntPtr.Zero;
			ppunkDocData = IntPtr.Zero;
			pbstrEditorCaption = "";
			pguidCmdUI = GuidList.guidAipViewerAdvInstProjectEditor;
			pgrfCDW = 0;

			AIPEditorPane pane;
			if (punkDocDataExisting == IntPtr.Zero)
				pane = new AIPEditorPane(mPackage);
			else
			{
				// the document is open in another editor
				pane = Marshal.GetObjectForIUnknown(punkDocDataExisting) as AIPEditorPane;
				if (pane == null)
					return VSConstants.VS_E_INCOMPATIBLEDOCDATA;
			}

			ppunkDocView = Marshal.GetIUnknownForObject(pane);
			ppunkDocData = Marshal.GetIUnknownForObject(pane);
			return VSConstants.S_OK;
		}

		public int MapLogicalView(ref Guid rguidLogicalView, out string pbstrPhysicalView)
		{
			pbstrPhysicalView = null;
			// Only the primary logical view is supported; any other view gets E_NOTIMPL.
			return rguidLogicalView == VSConstants.LOGVIEWID_Primary ? VSConstants.S_OK : VSConstants.E_NOTIMPL;
		}

		public int SetSite(IOleServiceProvider psp)
		{
			return VSConstants.S_OK;
		}

		public int Close()
		{
			return VSConstants.S_OK;
		}
	}
}
