// Stand-in for System.EnterpriseServices.Internal.Publish, compiled into the exes that use it. Mono's own
// Publish throws NotImplementedException from GacInstall and GacRemove, so this replacement hands both on
// to Mono's gacutil and throws when gacutil fails.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace System.EnterpriseServices.Internal
{
	public class Publish
	{
		public void GacInstall(string AssemblyPath)
		{
			Gacutil("-i \"" + AssemblyPath + "\"");
		}

		// gacutil removes by assembly name: the full name when the file is there, else the file's name.
		public void GacRemove(string AssemblyPath)
		{
			string name = File.Exists(AssemblyPath)
				? AssemblyName.GetAssemblyName(AssemblyPath).FullName
				: Path.GetFileNameWithoutExtension(AssemblyPath);
			string output = Gacutil("-u \"" + name + "\"");
			if (output.Contains("Assemblies uninstalled = 0"))
				throw new InvalidOperationException(output);
		}

		static string Gacutil(string arguments)
		{
			ProcessStartInfo info = new ProcessStartInfo("gacutil", arguments);
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			using (Process p = Process.Start(info))
			{
				string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
				p.WaitForExit();
				if (p.ExitCode != 0)
					throw new InvalidOperationException(output);
				return output;
			}
		}
	}
}
