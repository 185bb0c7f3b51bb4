// Stand-in for Advanced Installer's command line (AdvancedInstaller.com), which is not available here.
// It is not the real program and does not read real .aip files: it keeps a project in its own plain XML file,
//
//   <Project>
//     <Property Name="ProductName" Value="My App" />   one a property (ProductVersion, Manufacturer, ARP..., ProductCode)
//     <Icon Path="C:\app.ico" />
//     <Build Name="DefaultBuild" />                     one a build
//     <Files><File Name=".." Path="APPDIR\sub\a.exe" SourcePath=".." /></Files>
//     <dialogs><chain id=".."><dialog name=".." /></chain></dialogs>
//   </Project>
//
// and answers these calls from it:
//   AdvancedInstaller /edit "<file>" /<command> [arguments]  one command; prints what it reads
//   AdvancedInstaller /execute "<file>" "<commands.aic>"     ";aic", then one command a line
// Commands: GetProperty NAME, ListBuilds, GetIcon, ListFiles, ListDialogs,
//           SetProperty NAME="value", SetVersion "x.y" [-noprodcode], SetIcon -icon "path", Save (writes the file back).
// Anything else: a message on the error stream and exit code 1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

class Program
{
	static int Main(string[] aArgs)
	{
		try
		{
			string fileName = aArgs[1];
			XDocument project = XDocument.Load(fileName);
			if (aArgs[0] == "/edit" && aArgs.Length > 2)
			{
				string[] command = aArgs.Skip(2).ToArray();
				command[0] = command[0].TrimStart('/');
				Console.Out.Write(Execute(project, fileName, command));
			}
			else if (aArgs[0] == "/execute" && aArgs.Length == 3)
			{
				string[] lines = File.ReadAllLines(aArgs[2]);
				if (lines.Length == 0 || lines[0].Trim() != ";aic")
					throw new ArgumentException("a command file starts with ;aic");
				foreach (string line in lines.Skip(1).Where(aLine => aLine.Trim().Length > 0))
					Console.Out.Write(Execute(project, fileName, Split(line)));
			}
			else
				throw new ArgumentException("unknown call: " + string.Join(" ", aArgs));
			return 0;
		}
		catch (Exception e)
		{
			Console.Error.WriteLine(e.Message);
			return 1;
		}
	}

	// the words of a command line; quotes group words and are dropped
	static string[] Split(string aLine)
	{
		List<string> words = new List<string>();
		string word = null;
		bool quoted = false;
		foreach (char c in aLine)
		{
			if (c == '"')
			{
				quoted = !quoted;
				word = word ?? "";
			}
			else if (char.IsWhiteSpace(c) && !quoted)
			{
				if (word != null)
					words.Add(word);
				word = null;
			}
			else
				word += c;
		}
		if (word != null)
			words.Add(word);
		return words.ToArray();
	}

	static string Execute(XDocument aProject, string aFileName, string[] aCommand)
	{
		XElement root = aProject.Root;
		string argument = aCommand.Length > 1 ? aCommand[1] : null;
		switch (aCommand[0])
		{
			case "GetProperty" when argument != null:
				return (string)Property(root, argument).Attribute("Value") + Environment.NewLine;
			case "ListBuilds":
				return string.Concat(root.Elements("Build").Select(aBuild => (string)aBuild.Attribute("Name") + Environment.NewLine));
			case "GetIcon":
				return (string)root.Element("Icon")?.Attribute("Path") + Environment.NewLine;
			case "ListFiles":
				return (root.Element("Files") ?? new XElement("Files")).ToString(SaveOptions.DisableFormatting) + Environment.NewLine;
			case "ListDialogs":
				return (root.Element("dialogs") ?? new XElement("dialogs")).ToString(SaveOptions.DisableFormatting) + Environment.NewLine;
			case "SetProperty" when argument != null && argument.Contains('='):
				string[] nameAndValue = argument.Split('=', 2);
				Property(root, nameAndValue[0]).SetAttributeValue("Value", nameAndValue[1]);
				return "";
			case "SetVersion" when argument != null:
				Property(root, "ProductVersion").SetAttributeValue("Value", argument);
				return "";
			case "SetIcon" when argument == "-icon" && aCommand.Length > 2:
				root.Elements("Icon").Remove();
				root.Add(new XElement("Icon", new XAttribute("Path", aCommand[2])));
				return "";
			case "Save":
				aProject.Save(aFileName);
				return "";
			default:
				throw new ArgumentException("unknown command: " + string.Join(" ", aCommand));
		}
	}

	// the project's property of that name, added empty when it has none
	static XElement Property(XElement aRoot, string aName)
	{
		XElement property = aRoot.Elements("Property").FirstOrDefault(aProperty => (string)aProperty.Attribute("Name") == aName);
		if (property == null)
		{
			property = new XElement("Property", new XAttribute("Name", aName), new XAttribute("Value", ""));
			aRoot.Add(property);
		}
		return property;
	}
}
