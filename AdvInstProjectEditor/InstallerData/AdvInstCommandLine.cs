using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Selbedex.AdvInstProjectEditor
{
	// Runs Advanced Installer's command line on a project file.
	public static class AdvInstCommandLine
	{
		// one process a read command: what it prints, less the trailing line break
		public static string Read(string aProgram, string aFileName, string aCommand)
		{
			string output = Run(aProgram, string.Format("/edit \"{0}\" /{1}", aFileName, aCommand));
			// One trailing line break is cut, CRLF or LF, so "My App\r\n" gives "My App". Inner
			// breaks are kept.
			int end = output.EndsWith("\r\n") ? output.Length - 2 : output.EndsWith("\n") ? output.Length - 1 : output.Length;
			return output.Substring(0, end);
		}

		// one process for all write commands, through a command file
		public static void Write(string aProgram, string aFileName, IEnumerable<string> aCommands)
		{
			string commandsFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".aic");
			File.WriteAllLines(commandsFile, new[] { ";aic" }.Concat(aCommands));
			try
			{
				Run(aProgram, string.Format("/execute \"{0}\" \"{1}\"", aFileName, commandsFile));
			}
			finally
			{
				// Deleted even when the run throws, so a failed write leaves no command file
				// behind.
				File.Delete(commandsFile);
			}
		}

		private static string Run(string aProgram, string aArguments)
		{
			ProcessStartInfo startInfo = new ProcessStartInfo(aProgram, aArguments)
			{
				UseShellExecute = false,
				CreateNoWindow = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true
			};
			using (Process process = Process.Start(startInfo))
			{
				// Errors are read while output is read, so neither pipe can fill and block the
				// process before it exits.
				var error = process.StandardError.ReadToEndAsync();
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				if (process.ExitCode != 0)
					throw new InvalidOperationException(error.Result);
				return output;
			}
		}
	}
}
