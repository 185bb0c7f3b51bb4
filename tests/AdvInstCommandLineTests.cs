/*
 * Runs AdvInstCommandLine against a program placed next to the test assembly. Each test writes a
 * fresh project file with one property and two builds, and Dispose deletes it. The tests cover the
 * trimming of read output, a batch of writes read back afterwards, and a failing command's error
 * text becoming the exception message.
 */
using System;
using System.IO;
using Selbedex.AdvInstProjectEditor;
using Xunit;

// The runner that the editor's data reads and writes through, run on the Advanced Installer stand-in.
public class AdvInstCommandLineTests : IDisposable
{
	private static readonly string StandIn = Path.Combine(AppContext.BaseDirectory, "AdvancedInstaller");
	private readonly string mProjectFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".aip");

	public AdvInstCommandLineTests()
	{
		File.WriteAllText(mProjectFile,
			"<Project><Property Name=\"ProductName\" Value=\"My App\" /><Build Name=\"DefaultBuild\" /><Build Name=\"Web\" /></Project>");
	}

	public void Dispose()
	{
		File.Delete(mProjectFile);
	}

	[Fact]
	public void ReadGivesWhatTheCommandPrintsLessTheTrailingLineBreak()
	{
		Assert.Equal("My App", AdvInstCommandLine.Read(StandIn, mProjectFile, "GetProperty ProductName"));
		// Only the final line break is trimmed; the one between the two build names stays.
		Assert.Equal("DefaultBuild" + Environment.NewLine + "Web", AdvInstCommandLine.Read(StandIn, mProjectFile, "ListBuilds"));
	}

	[Fact]
	public void WrittenBatchIsReadBack()
	{
		// The program writes the file back only on Save, so without that last command the reads
		// below would see the old values.
		AdvInstCommandLine.Write(StandIn, mProjectFile, new[]
			{
				"SetProperty ProductName=\"New App\"",
				"SetVersion \"1.2\" -noprodcode",
				"SetIcon -icon \"C:\\App\\app.ico\"",
				"Save"
			});

		Assert.Equal("New App", AdvInstCommandLine.Read(StandIn, mProjectFile, "GetProperty ProductName"));
		Assert.Equal("1.2", AdvInstCommandLine.Read(StandIn, mProjectFile, "GetProperty ProductVersion"));
		Assert.Equal("C:\\App\\app.ico", AdvInstCommandLine.Read(StandIn, mProjectFile, "GetIcon"));
	}

	[Fact]
	public void FailingCommandRaisesWhatItWroteToItsErrorStream()
	{
		InvalidOperationException error = Assert.Throws<InvalidOperationException>(
			() => AdvInstCommandLine.Read(StandIn, mProjectFile, "NoSuchCommand"));
		Assert.Contains("NoSuchCommand", error.Message);
	}
}
