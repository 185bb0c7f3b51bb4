/*
 * Holds the project-level fields of an installer project and keeps them in step with the base
 * class's command arrays and with the open solution's project outputs. The constructor hands the
 * two command arrays to the base. SetMember stores read results by position and raises
 * PropertyChanged only on real change. GetMember hands values out by position. Public setters
 * called from pages store the value and call OnContentChanged instead. The file list is kept as an
 * XML string: project-output events edit it, and the FilesAndFolders getter parses it afresh on
 * every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Selbedex.AdvInstExtUtils.AdvInstProjectOutputsManager;
using Selbedex.AdvInstExtUtils;
using Selbedex.AdvInstProjectEditor.View;
using EnvDTE;
using System.Xml.Linq;
using System.Windows;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Windows.Documents;
using System.Windows.Controls;
using System.IO;

namespace Selbedex.AdvInstProjectEditor
{
public class AIPData : AIPBaseData
{
	internal delegate void AipChangeEventHandler(object source, AipChangeEventArgs args);

	/// <summary>
	/// Each entry's index matches a case in SetMember; for example, ListBuilds sits at index 3 and
	/// case 3 handles builds. Reordering one without the other would mix up fields.
	/// </summary>
	private readonly static string[] PerAIPReadCommands =
		{
			"GetProperty ProductName",
			"GetProperty ProductVersion",
			"GetProperty Manufacturer",
			"ListBuilds",
			"GetProperty ARPURLINFOABOUT",
			"GetProperty ARPURLUPDATEINFO",
			"GetProperty ARPHELPLINK",
			"GetProperty ARPHELPTELEPHONE",
			"GetProperty ARPCONTACT",
			"GetProperty ARPCOMMENTS",
			"GetIcon",
			"ListFiles",
			"ListDialogs",
			"GetProperty ProductCode",
			"GetProperty UpgradeCode",
		};

	/// <summary>
	/// Indexes match GetMember, from ProductName at 0 to SetIcon at 9. Save at 10 falls to
	/// GetMember's default null. ProductCode and UpgradeCode have no write command.
	/// </summary>
	private readonly static string[] PerAIPWriteCommands =
		{
			"SetProperty ProductName=\"{0}\"",
			"SetVersion \"{0}\" -noprodcode", // not to change the ProductCode(disallow ProductCode changes)
			"SetProperty Manufacturer=\"{0}\"",
			"SetProperty ARPURLINFOABOUT=\"{0}\"",
			"SetProperty ARPURLUPDATEINFO=\"{0}\"",
			"SetProperty ARPHELPLINK=\"{0}\"",
			"SetProperty ARPHELPTELEPHONE=\"{0}\"",
			"SetProperty ARPCONTACT=\"{0}\"",
			"SetProperty ARPCOMMENTS=\"{0}\"",
			"SetIcon -icon \"{0}\"",
			"Save"
		};

	/// <summary>
	/// Raw ListBuilds text. AipBuildsUpdate splits it into mBuildProxies, and SerializedBuilds
	/// shows it joined.
	/// </summary>
	private string mBuilds;

	private string mProductName;
	private string mProductVersion;
	private string mCompanyName;
	private string mProductUrl;
	private string mUpdateUrl;
	private string mSupportUrl;
	private string mSupportPhone;
	private string mContact;
	private string mComments;
	/// <summary>
	/// Only its mPath is ever changed. The constructor seeds it with an empty path, so comparisons
	/// never meet a null icon.
	/// </summary>
	SIcon mCPanelIconPath;

	/// <summary>
	/// XML text of the file list, null until SetMember position 11 stores it.
	/// DoHandleProjectChangeEvent edits it and the FilesAndFolders getter parses it.
	/// </summary>
	private string mFilesAndFolders;
	/// <summary>
	/// XML text with dialogs, chain and dialog elements, parsed by the InstallDialogs getter.
	/// </summary>
	private string mInstallDialogs;

	/// <summary>
	/// One proxy per build name, created in the constructor and updated in place, so bound views
	/// keep their items.
	/// </summary>
	private ObservableCollection<AIPBuildData> mBuildProxies;
	private string mProductCode;
    private string mUpgradeCode;
	#region PRIVATE_METHODS

	/// <summary>
	/// Each case compares before storing, so rereading an unchanged value raises nothing. The
	/// raised names equal the public property names, which is what AIPPage forwards by.
	/// </summary>
	protected override void SetMember(int position, string value)
	{
		switch(position)
		{
			case 0:
				if( mProductName != value )
				{
					mProductName = value;
					OnPropertyChanged("ProductName");
				}
				break;
			
			case 1:
				if( mProductVersion != value )
				{
					mProductVersion = value;
					OnPropertyChanged("ProductVersion");
				}
				break;
			
			case 2:
				if( mCompanyName != value )
				{
					mCompanyName = value;
					OnPropertyChanged("CompanyName");
				}
				break;
			
			case 3:
				// Builds are not compared here; AipBuildsUpdate always reconciles and notifies.
				AipBuildsUpdate(value);
				break;

			case 4:
				if( mProductUrl != value )
				{
					mProductUrl = value;
					OnPropertyChanged("ProductUrl");
				}
				break;
			
			case 5:
				if( mUpdateUrl != value )
				{
					mUpdateUrl = value;
					OnPropertyChanged("UpdateUrl");
				}
				break;
			
			case 6:
				if( mSupportUrl != value )
				{
					mSupportUrl = value;
					OnPropertyChanged("SupportUrl");
				}
				break;

			case 7:
				if( mSupportPhone != value )
				{
					mSupportPhone = value;
					OnPropertyChanged("SupportPhone");
				}
				break;

			case 8:
				if( mContact != value )
				{
					mContact = value;
					OnPropertyChanged("Contact");
				}
				break;

			case 9:
				if( mComments != value )
				{
					mComments = value;
					OnPropertyChanged("Comments");
				}
				break;

			case 10:
				// Compares and updates the path inside the held icon rather than replacing
				// mCPanelIconPath.
				if( mCPanelIconPath.mPath != value)
				{
					mCPanelIconPath.mPath = value;
					OnPropertyChanged("CPanelIconPath");
				}
				break;

			case 11:
                if (mFilesAndFolders != value)
                {
                    mFilesAndFolders = value;
                    OnPropertyChanged("FilesAndFolders");
                }
                break;

			case 12:
                if (mInstallDialogs != value)
                {
                    mInstallDialogs = value;
                    OnPropertyChanged("InstallDialogs");
                }
                break;

			case 13:
                if (mProductCode != value)
                {
                    mProductCode = value;
                    OnPropertyChanged("ProductCode");
                }
                break;
            case 14:
                if (mUpgradeCode != value)
                {
                    mUpgradeCode = value;
                    OnPropertyChanged("UpgradeCode");
                }
                break;
        }
	}

    /// <summary>
    /// Reasons that change which files belong in the list go to DoHandleProjectChangeEvent. A
    /// configuration change only re-raises FilesAndFolders so bound views re-read the list. Any
    /// other reason is ignored.
    /// </summary>
    protected override void ProjectChangeEventHandler(object sender, ProjectOutputChangeEventArgs e)
    {          
        switch (e.Reason)
        {
            case ProjectOutputChangeEventArgs.ChangeReason.ProjectRemoved:
            case ProjectOutputChangeEventArgs.ChangeReason.ProjectAdded:           
            case ProjectOutputChangeEventArgs.ChangeReason.ProjectRenamed:
            case ProjectOutputChangeEventArgs.ChangeReason.OutputUpdated:
            case ProjectOutputChangeEventArgs.ChangeReason.OutputRemoved:
                DoHandleProjectChangeEvent(e);
                break;
            case ProjectOutputChangeEventArgs.ChangeReason.ConfigurationChanged:
                OnPropertyChanged("FilesAndFolders");
                break;
        }
    }

    /// <summary>
    /// Loads mFilesAndFolders into a DOM, applies the change through the local helpers, and writes
    /// the container node back into mFilesAndFolders.
    /// </summary>
    protected void DoHandleProjectChangeEvent(ProjectOutputChangeEventArgs e)
    {
        // AIP is not loaded yet
        if (mFilesAndFolders == null)
            return;

        XmlDocument files = new XmlDocument();
        files.LoadXml(mFilesAndFolders);
        // The first child node is the container that every helper queries and edits.
        XmlNode filesNode = files.ChildNodes.Item(0);

        Func<System.IO.FileInfo, string, string, string, int> AddFileElement = (System.IO.FileInfo aFileInfo, string aSolution, string aProject, string aOutputGroup) =>
        {
            // Install path by project: project Core and file app.dll give APPDIR\Core\app.dll.
            string filePath = string.Format("APPDIR\\{0}\\{1}", aProject, aFileInfo.Name);
            // Case-insensitive match on SourcePath. translate lowers ASCII capitals in the stored
            // value and ToLower lowers the new one, so C:\Out\App.exe matches an existing
            // c:\out\app.exe and is not added twice.
            string xPathQuery = string.Format("File[translate(@SourcePath, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz') = '{0}']", aFileInfo.FullName.ToLower());

            XmlNode fileNode = filesNode.SelectSingleNode(xPathQuery);
            if (fileNode != null) // items are already added
                return 0;
                
            XmlElement file = files.CreateElement("File");
            file.SetAttribute("Name", aFileInfo.Name);
            file.SetAttribute("Path", filePath);
            file.SetAttribute("SourcePath", aFileInfo.FullName);

            // Attributes needed to build outpus from project in aip file
            file.SetAttribute("Solution", aSolution);
            file.SetAttribute("Project", aProject);
            file.SetAttribute("OutputGroup", aOutputGroup);
                
            filesNode.AppendChild(file);
            // The int results of these helpers carry nothing; Func only needs a return type.
            return 0;
        };

        Func<string, int> RemoveProjectFiles = (string aProjectFriendlyName) =>
        {   
            // Matches on the project's display name, which is why a rename must remove entries by
            // the previous name.
            string xPathQuery = string.Format("File[@Project='{0}']", aProjectFriendlyName);
            XmlNodeList nodesToProcess = filesNode.SelectNodes(xPathQuery);

            // The node list is copied first so that removing nodes does not disturb the
            // enumeration.
            foreach (XmlNode node in nodesToProcess.Cast<XmlNode>().ToList())
                filesNode.RemoveChild(node);

            return 0;
        };

        Func<string, string, int> RemoveProjectFilesByOutput = (string aProjectFriendlyName, string aOutputGroup) =>
        {
            string xPathQuery = string.Format("File[@Project='{0}' and @OutputGroup='{1}']", 
                                                aProjectFriendlyName, aOutputGroup);
            XmlNodeList nodesToProcess = filesNode.SelectNodes(xPathQuery);

            foreach (XmlNode node in nodesToProcess.Cast<XmlNode>().ToList())
                filesNode.RemoveChild(node);

            return 0;
        };

        Func<bool, int> UpdateEditorDataAndView = (bool aNotifyChange) =>
        {
            // Serializes only the container node back into mFilesAndFolders, the string the
            // FilesAndFolders getter parses.
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriterToString = new XmlTextWriter(stringWriter);
            filesNode.WriteTo(xmlWriterToString);

            mFilesAndFolders = stringWriter.ToString();

            if (aNotifyChange)
                OnPropertyChanged("FilesAndFolders");

            return 0;
        };

        try
        {
            if (e.Reason == ProjectOutputChangeEventArgs.ChangeReason.ProjectAdded)
            {
                // add all outputs
                foreach (var output in mAdvInstOutputManager.OutputsToAdd) 
                {
                    // Files for every registered output group are taken for the active
                    // configuration and platform only.
                    List<string> outputFiles = mAdvInstOutputManager.GetOutputFiles(e.Project, 
                                                                                    e.Project.ConfigurationManager.ActiveConfiguration.ConfigurationName, 
                                                                                    e.Project.ConfigurationManager.ActiveConfiguration.PlatformName, 
                                                                                    output.OutputGroup);
                    foreach (string output_url in outputFiles)
                    {
                        var file = new Uri(output_url).ToFileInfo();
                        // Solution, Project and OutputGroup are stored so the getter can tie the
                        // entry to this solution and the remove queries can find it.
                        AddFileElement(file, mAdvInstOutputManager.AutomationDTE.Solution.FullName, 
                                            e.Project.Name, 
                                            output.OutputGroup);
                    }
                }

                UpdateEditorDataAndView(true);                        
            }

            else if (e.Reason == ProjectOutputChangeEventArgs.ChangeReason.OutputUpdated)
            {
                List<string> outputFiles = mAdvInstOutputManager.GetOutputFiles(e.Project, 
                                                                                e.Project.ConfigurationManager.ActiveConfiguration.ConfigurationName, 
                                                                                e.Project.ConfigurationManager.ActiveConfiguration.PlatformName,
                                                                                e.OutputName);
                // No files means nothing is stored or notified.
                if (outputFiles.Count == 0)
                    return;

                foreach (string output_url in outputFiles)
                {
                    var file = new Uri(output_url).ToFileInfo();
                    AddFileElement(file, mAdvInstOutputManager.AutomationDTE.Solution.FullName, 
                                        e.Project.Name, 
                                        e.OutputName);
                }

                UpdateEditorDataAndView(true);
            }

            else if (e.Reason == ProjectOutputChangeEventArgs.ChangeReason.ProjectRemoved)
            {
                RemoveProjectFiles(e.Project.Name);
                UpdateEditorDataAndView(true);
            }

            else if (e.Reason == ProjectOutputChangeEventArgs.ChangeReason.OutputRemoved)
            {
                RemoveProjectFilesByOutput(e.Project.Name, e.OutputName);
                UpdateEditorDataAndView(true);
            }

            else if (e.Reason == ProjectOutputChangeEventArgs.ChangeReason.ProjectRenamed)
            {
                // The old display name comes from the manager's saved info, keyed by project GUID,
                // because e.Project already carries the new name.
                Guid uid = mAdvInstOutputManager.GetProjectGuid(e.Project);            
                string previousProjectFriendlyName = mAdvInstOutputManager.OutputsToAdd.GetPreviousProjectInfo(uid).ProjectFriendlyName;
                RemoveProjectFiles(previousProjectFriendlyName);            
                
                // This must be stored before recursing. The recursive call reloads
                // mFilesAndFolders, so without this step the removals would be lost. No
                // notification is raised here; the ProjectAdded pass raises one.
                UpdateEditorDataAndView(false);
                // Changes the caller's args in place, so Reason stays ProjectAdded after this
                // returns.
                e.Reason = ProjectOutputChangeEventArgs.ChangeReason.ProjectAdded;
                this.DoHandleProjectChangeEvent(e);              
            }
        }
        catch  (Exception)
        {
            throw;           
        }
    }

	/// <summary>
	/// Reconciles mBuildProxies with the whitespace-separated names in value. Proxies whose name is
	/// gone are removed, new names get a proxy, and kept proxies stay the same objects. Example:
	/// proxies A and B with value "B\r\nC" leave B and add C. A name repeated in value gets a
	/// single proxy, because the second pass finds the one just added.
	/// </summary>
	private void AipBuildsUpdate(string value)
	{
		this.mBuilds = value;
		string[] builds =
			mBuilds.Split(new char[] { '\r', '\n', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		// first remove all missing builds
		List<AIPBuildData> buildsToRemove = new List<AIPBuildData>();
		// Removals are collected first because an ObservableCollection cannot be changed while
		// foreach runs over it.
		foreach( AIPBuildData buildProxy in mBuildProxies )
		{
			bool bOnAIP = false;
			foreach( string build in builds )
			{
				if( buildProxy.BuildName == build )
				{
					bOnAIP = true;
					break;
				}
			}
			if( !bOnAIP )
			{
				buildsToRemove.Add(buildProxy);
			}
		}
		foreach( AIPBuildData buildProxy in buildsToRemove )
		{
			mBuildProxies.Remove(buildProxy);
		}

		foreach( string build in builds )
		{
			bool bExists = false;
			foreach( AIPBuildData buildProxy in mBuildProxies )
			{
				if( buildProxy.BuildName == build )
				{
					bExists = true;
					break;
				}
			}
			if( !bExists )
			{
				AIPBuildData buildProxy = new AIPBuildData(mFileName, build, mView);
				mBuildProxies.Add(buildProxy);
			}
		}

		OnPropertyChanged("Builds");
		OnPropertyChanged("BuildsCollection");
		// Every proxy, new or kept, is asked to read again.
		foreach (AIPBuildData buildProxy in mBuildProxies)
			buildProxy.RequestRead();
	}

	#endregion
	#region PUBLIC_PROPERTIES

	/// <summary>
	/// Passes the new file name to every build proxy so they all address the same file.
	/// </summary>
	public override string FileName
	{
		get
		{
			return base.FileName;
		}
		set
		{
			base.FileName = value;
			foreach (AIPBuildData buildProxy in mBuildProxies)
				buildProxy.FileName = value;
		}
	}

	public ObservableCollection<AIPBuildData> BuildsCollection
	{
		get
		{
			return mBuildProxies;
		}
	}

	/// <summary>
	/// Positions follow PerAIPWriteCommands, not the read order. ProductUrl is 3 here but 4 in
	/// SetMember, because the write list has no builds entry.
	/// </summary>
	protected override string GetMember(int position)
	{
		switch(position)
		{
			case 0:
				return mProductName;
			case 1:
				return mProductVersion;
			case 2:
				return mCompanyName;
			case 3:
				return mProductUrl;			
			case 4:
				return mUpdateUrl;
			case 5: 
				return mSupportUrl;
			case 6:
				return mSupportPhone;
			case 7:
				return mContact;
			case 8:
				return mComments;
			case 9:
				return mCPanelIconPath.mPath;
			default:
				return null; 
		}
	}

	#endregion

	/// <summary>
	/// Sets the command arrays, the proxy collection and an icon with an empty path, so SetMember
	/// cases 3 and 10 find non-null targets.
	/// </summary>
	internal AIPData(UIElement aView) : base(aView)
	{
		mReadCommands = PerAIPReadCommands;
		mWriteCommands = PerAIPWriteCommands;
		
		mBuildProxies = new ObservableCollection<AIPBuildData>();
		mCPanelIconPath = new SIcon{ mPath = "" };
	}

	/// <summary>
	/// Page-side setters like this one store without comparing and call OnContentChanged, not
	/// OnPropertyChanged.
	/// </summary>
	public string ProductName
	{
		get
		{
			return mProductName;
		}
		set
		{
			mProductName = value;
			OnContentChanged();
		}
	}

	public string ProductVersion
	{
		get
		{
			return mProductVersion;
		}
		set
		{
			mProductVersion = value;
			OnContentChanged();
		}
	}

	public string CompanyName
	{
		get
		{
			return mCompanyName;
		}
		set
		{
			mCompanyName = value;
			OnContentChanged();
		}
	}

	/// <summary>
	/// Null when blank. Otherwise each \r\r\n becomes "; ", so "Default\r\r\nCD" gives "Default;
	/// CD". Other line breaks are left as they are.
	/// </summary>
	public string SerializedBuilds
	{
		get
		{
			if( string.IsNullOrWhiteSpace(mBuilds) )
				return null;
			return mBuilds.Replace("\r\r\n", "; ");
		}
	}

	public string ProductUrl
	{
		get
		{
			return mProductUrl;
		}
		set
		{
			mProductUrl = value;
			OnContentChanged();
		}
	}
	
	public string UpdateUrl
	{
		get
		{
			return mUpdateUrl;
		}
		set
		{
			mUpdateUrl = value;
			OnContentChanged();
		}
	}

	public string SupportUrl
	{
		get
		{
			return mSupportUrl;
		}
		set
		{
			mSupportUrl = value;
			OnContentChanged();
		}
	}

	public string SupportPhone
	{
		get
		{
			return mSupportPhone;
		}
		set
		{
			mSupportPhone = value;
			OnContentChanged();
		}
	}

	public string Contact
	{
		get
		{
			return mContact;
		}
		set
		{
			mContact = value;
			OnContentChanged();
		}
	}

	public string Comments
	{
		get
		{
			return mComments;
		}
		set
		{
			mComments = value;
			OnContentChanged();
		}
	}

	/// <summary>
	/// Unlike the other setters, this one and UpgradeCode skip OnContentChanged when the value is
	/// unchanged.
	/// </summary>
	public string ProductCode
	{
		get
		{
			return mProductCode;
		}
		set
		{
			if (mProductCode != value)
			{
				mProductCode = value;
				OnContentChanged();
			}
		}
	}

	public string UpgradeCode
	{
		get
		{
			return mUpgradeCode;
		}
		set
		{
			if (mUpgradeCode != value)
			{
			mUpgradeCode = value;
				OnContentChanged();
			}
		}
	}

	/// <summary>
	/// The setter copies only mPath from the given icon into the held one.
	/// </summary>
	public SIcon CPanelIconPath
	{
		get
		{
			return mCPanelIconPath;
		}
		set
		{
			mCPanelIconPath.mPath = value.mPath;
			OnContentChanged();
		}
	}

	/// <summary>
	/// Builds a new collection from mFilesAndFolders on each read, so edits to the returned
	/// collection do not reach the string.
	/// </summary>
	public ObservableCollection<FileInfo> FilesAndFolders
	{
		get
		{
			ObservableCollection<FileInfo> FilesAndFoldersCollection = new ObservableCollection<FileInfo>();
			if (mFilesAndFolders == null)
				return FilesAndFoldersCollection;

			XDocument xDoc = null;
			try
			{
				// Any parse or attribute failure is swallowed by the catch below; files added
				// before the failure stay in the result.
				xDoc = XDocument.Parse(mFilesAndFolders);

				foreach (XElement xFileElem in xDoc.Element("Files").Elements("File"))
				{
					XAttribute xNameAttrib = xFileElem.Attribute("Name");
					XAttribute xPathAttrib = xFileElem.Attribute("Path");
					XAttribute xSourcePathAttrib = xFileElem.Attribute("SourcePath");

					// FileInfo here is the editor's own type, not System.IO.FileInfo. Path drops
					// the file name, so APPDIR\Core\app.dll becomes APPDIR\Core. A Path without a
					// separator makes Substring throw, and a missing Name attribute fails the same
					// way; either ends the list at that file.
					FileInfo newfile = new FileInfo
					{
						Name = xNameAttrib.Value,
						Path = xPathAttrib == null ? String.Empty : xPathAttrib.Value.Substring(0, xPathAttrib.Value.LastIndexOf(System.IO.Path.DirectorySeparatorChar)),
						SourcePath = xSourcePathAttrib == null ? String.Empty : xSourcePathAttrib.Value
					};

					FilesAndFoldersCollection.Add(newfile);

					if (AdvInstOutputsManager != null)
					{
						XAttribute solutionAttrib = xFileElem.Attribute("Solution");
						XAttribute projectAttrib = xFileElem.Attribute("Project");
						XAttribute outputGroupAttrib = xFileElem.Attribute("OutputGroup");
						XAttribute projectGuidAttrib = xFileElem.Attribute("ProjectGuid");

						// Project details are attached only to entries whose Solution attribute
						// names the solution open now.
						if (solutionAttrib != null &&
							solutionAttrib.Value == AdvInstOutputsManager.AutomationDTE.Solution.FullName)
						{
							newfile.ProjectName = projectAttrib == null ? String.Empty : projectAttrib.Value;
							newfile.ProjectOutputGroup = outputGroupAttrib == null ? String.Empty : outputGroupAttrib.Value;                           
						}
					}
				}
			}
			catch (Exception)
			{
			}

			return FilesAndFoldersCollection;
		}
	}

	/// <summary>
	/// Parsed afresh on each read. With no try here, malformed XML or a chain without id throws to
	/// the caller.
	/// </summary>
	public ObservableCollection<DialogsSequence> InstallDialogs
	{
		get
		{
			ObservableCollection<DialogsSequence> SequenceCollection =
				new ObservableCollection<DialogsSequence>();

			if (mInstallDialogs != null)
			{
				XDocument xDoc = XDocument.Parse(mInstallDialogs);

				foreach (XElement xSequenceElem in xDoc.Element("dialogs").Elements("chain"))
				{
					XAttribute xIdAttrib = xSequenceElem.Attribute("id");

					DialogsSequence newDialogSequence = new DialogsSequence { SequenceName = xIdAttrib.Value };

					foreach (XElement xDialogElem in xSequenceElem.Elements("dialog"))
					{
						XAttribute xNameAttrib = xDialogElem.Attribute("name");
						newDialogSequence.DialogsList.Add(xNameAttrib.Value);
					}

					SequenceCollection.Add(newDialogSequence);
				}
			}

			return SequenceCollection;
		}
	}
}
}
