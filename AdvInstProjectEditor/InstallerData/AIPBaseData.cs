/*
 * Base for the editor's data objects, which hold values read from and written to a project file
 * through the installer's command line. Subclasses fill mReadCommands and mWriteCommands and map
 * each index to a member through SetMember and GetMember. RequestRead passes the output of read
 * command i to SetMember(i). OnContentChanged formats write command i with GetMember(i) and sends
 * all of them in one batch.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Selbedex.AdvInstExtUtils.AdvInstProjectOutputsManager;

namespace Selbedex.AdvInstProjectEditor
{
	public abstract class AIPBaseData : INotifyPropertyChanged
	{
		// the path of Advanced Installer's command line; by default it is found on PATH
		public static string AdvancedInstallerPath = "AdvancedInstaller.com";

		protected UIElement mView;
		protected string mFileName;
		/// <summary>
		/// Index i of each array pairs with member i in SetMember and GetMember.
		/// </summary>
		protected string[] mReadCommands = new string[0];
		protected string[] mWriteCommands = new string[0];
		protected AdvInstOutputsManager mAdvInstOutputManager;

		protected AIPBaseData(UIElement aView)
		{
			mView = aView;
		}

		protected abstract void SetMember(int position, string value);

		protected abstract string GetMember(int position);

		protected virtual void ProjectChangeEventHandler(object sender, ProjectOutputChangeEventArgs e)
		{
		}

		public virtual string FileName
		{
			get
			{
				return mFileName;
			}
			set
			{
				mFileName = value;
			}
		}

		public AdvInstOutputsManager AdvInstOutputsManager
		{
			get
			{
				return mAdvInstOutputManager;
			}
			set
			{
				// The handler is unhooked from the old manager before it is hooked to the new one.
				// Setting the same manager twice therefore leaves one subscription, and setting
				// null only detaches.
				if (mAdvInstOutputManager != null)
					mAdvInstOutputManager.ProjectOutputChanged -= ProjectChangeEventHandler;
				mAdvInstOutputManager = value;
				if (mAdvInstOutputManager != null)
					mAdvInstOutputManager.ProjectOutputChanged += ProjectChangeEventHandler;
			}
		}

		public void RequestRead()
		{
			for (int i = 0; i < mReadCommands.Length; i++)
				SetMember(i, AdvInstCommandLine.Read(AdvancedInstallerPath, mFileName, mReadCommands[i]));
		}

		protected void OnContentChanged()
		{
			List<string> commands = new List<string>();
			// Each write command is a format string whose {0} takes GetMember(i); for example,
			// SetProperty ProductName="{0}" with the member "New App" gives SetProperty
			// ProductName="New App".
			for (int i = 0; i < mWriteCommands.Length; i++)
				commands.Add(string.Format(mWriteCommands[i], GetMember(i)));
			AdvInstCommandLine.Write(AdvancedInstallerPath, mFileName, commands);
		}

		#region "NOTIFY_PROPERTY_IMPLEMENTATION"

		public event PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged(string propName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propName));
		}
		#endregion
	}
}
