/*
 * Builds one editor from a view, its data and a product details object, and connects them to the
 * shell. The constructor wires the data to the view and to the package's outputs manager. OnCreate
 * gets the selection service and shows the details in the Properties window. The IVsPersistDocData
 * methods load, reload and rename through the data. Close unhooks the details handler and detaches
 * the data from the outputs manager, which stops its change events reaching this editor.
 */
using System;
using System.ComponentModel;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Selbedex.AdvInstProjectEditor.View;

namespace Selbedex.AdvInstProjectEditor
{
	// The editor of one .aip file: its view, its data, and the product details page in the Properties window.
	// The data writes each edit as it is made, so the document is never dirty.
	public sealed class AIPEditorPane : WindowPane, IVsPersistDocData
	{
		private readonly AIPEditorView mView;
		private readonly AIPData mData;
		private readonly AIPProductDetails mProductDetails;
		private readonly SelectionContainer mSelectionContainer;
		private ITrackSelection mTrackSelection;

		public AIPEditorPane(AdvInstProjectEditorPackage aPackage) : base(aPackage)
		{
			mView = new AIPEditorView();
			// The view's DataContext is the data, so the view's bindings read and write it.
			mData = new AIPData(mView);
			// Setting this subscribes the data to project output changes until Close sets it back
			// to null.
			mData.AdvInstOutputsManager = aPackage.OutputsManager;
			mView.DataContext = mData;
			mProductDetails = new AIPProductDetails(mData);
			mProductDetails.PropertyChanged += ProductDetails_PropertyChanged;
			// The details object is both the only selectable object and the selected one.
			mSelectionContainer = new SelectionContainer
			{
				SelectableObjects = new object[] { mProductDetails },
				SelectedObjects = new object[] { mProductDetails }
			};
			Content = mView;
		}

		protected override void OnCreate()
		{
			base.OnCreate();
			// The service is fetched here rather than in the constructor; until it is set,
			// SelectProductDetails does nothing.
			mTrackSelection = (ITrackSelection)GetService(typeof(STrackSelection));
			SelectProductDetails();
		}

		// the Properties window shows the page's new values once it is selected again
		private void ProductDetails_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			SelectProductDetails();
		}

		private void SelectProductDetails()
		{
			// before the pane is created there is no selection to track
			if (mTrackSelection != null)
				mTrackSelection.OnSelectChange(mSelectionContainer);
		}

		#region IVsPersistDocData

		public int GetGuidEditorType(out Guid pClassID)
		{
			pClassID = GuidList.guidAipViewerAdvInstProjectEditor;
			return VSConstants.S_OK;
		}

		public int IsDocDataDirty(out int pfDirty)
		{
			pfDirty = 0;
			return VSConstants.S_OK;
		}

		public int SetUntitledDocPath(string pszDocDataPath)
		{
			return VSConstants.S_OK;
		}

		public int LoadDocData(string pszMkDocument)
		{
			// The file name must be set before RequestRead, because each read command runs on that
			// file.
			mData.FileName = pszMkDocument;
			mData.RequestRead();
			return VSConstants.S_OK;
		}

		public int SaveDocData(VSSAVEFLAGS dwSave, out string pbstrMkDocumentNew, out int pfSaveCanceled)
		{
			// Nothing is written here and the call reports neither a new name nor a cancel.
			pbstrMkDocumentNew = null;
			pfSaveCanceled = 0;
			return VSConstants.S_OK;
		}

		public int Close()
		{
			mProductDetails.PropertyChanged -= ProductDetails_PropertyChanged;
			mData.AdvInstOutputsManager = null;
			return VSConstants.S_OK;
		}

		public int OnRegisterDocData(uint docCookie, IVsHierarchy pHierNew, uint itemidNew)
		{
			return VSConstants.S_OK;
		}

		public int RenameDocData(uint grfAttribs, IVsHierarchy pHierNew, uint itemidNew, string pszMkDocumentNew)
		{
			// Only the name changes: later writes go to the new file, and nothing is read again.
			mData.FileName = pszMkDocumentNew;
			return VSConstants.S_OK;
		}

		public int IsDocDataReloadable(out int pfReloadable)
		{
			// Being reloadable lets the shell call ReloadDocData, which runs every read command
			// again.
			pfReloadable = 1;
			return VSConstants.S_OK;
		}

		public int ReloadDocData(uint grfFlags)
		{
			mData.RequestRead();
			return VSConstants.S_OK;
		}
		#endregion
	}
}
