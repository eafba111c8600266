/*
 * Runs the GAC installer and uninstaller exes under mono against strong-named assemblies that are
 * built for each test with sn and mcs, then asks gacutil whether an assembly is listed. Run starts
 * a process with all three streams redirected and returns stdout and stderr together. MakeAssembly
 * builds a keyed one-class library in a fresh temp folder whose name contains spaces. The
 * no-argument test sets the installer's working directory to the folder holding an assembly named
 * LJUDDotNet, and then expects that name in the GAC.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace MiraTix.Tests
{
	// The two console tools, run as their exes run under mono, on strong-named assemblies made here.
	public class GacToolTests
	{
		/// <summary>
		/// Folder of the test assembly, where the tool exes are looked up; CodeBase is a URI, so
		/// LocalPath turns it into a file path.
		/// </summary>
		static readonly string bin = Path.GetDirectoryName(new Uri(typeof(GacToolTests).Assembly.CodeBase).LocalPath);

		static string Run(string file, string args, string dir = null)
		{
			ProcessStartInfo info = new ProcessStartInfo(file, args);
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			info.RedirectStandardInput = true;
			info.WorkingDirectory = dir ?? Path.GetTempPath();
			using (Process p = Process.Start(info))
			{
				// Input gets one empty line and is then closed, so a read from stdin in the child
				// returns instead of blocking it.
				p.StandardInput.WriteLine();
				p.StandardInput.Close();
				// Both streams are joined; callers search the result for text such as Error or
				// Exception without caring which stream carried it.
				string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
				Assert.True(p.WaitForExit(60000));
				return output;
			}
		}

		static string Tool(string exe, string args, string dir = null)
		{
			return Run("mono", "\"" + Path.Combine(bin, exe) + "\" " + args, dir);
		}

		// A strong-named assembly called name, in a folder whose path has a space in it.
		static string MakeAssembly(string name)
		{
			string dir = Path.Combine(Path.GetTempPath(), "gac test " + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, "a.cs"), "public class A {}");
			Run("sn", "-k k.snk", dir);
			string path = Path.Combine(dir, name + ".dll");
			Run("mcs", "-target:library -keyfile:k.snk \"-out:" + path + "\" a.cs", dir);
			Assert.True(File.Exists(path));
			return path;
		}

		static bool InGac(string name)
		{
			// gacutil -l with a name prints a count line; exactly one listed item counts as
			// installed, and any other count as not.
			return Run("gacutil", "-l " + name).Contains("Number of items = 1");
		}

		[Fact]
		public void InstallerPutsTheAssemblyAtAPathOfSeveralWordsIntoTheGacAndUninstallerTakesItOut()
		{
			string path = MakeAssembly("MiraTixGacTest");
			Tool("GacInstaller.exe", path);
			Assert.True(InGac("MiraTixGacTest"));
			Tool("GacUninstaller.exe", path);
			Assert.False(InGac("MiraTixGacTest"));
		}

		[Fact]
		public void WithoutArgumentsInstallerPutsTheDriverIntoTheGacAndUninstallerRemovesItAndTheCompanionAssembly()
		{
			Tool("GacInstaller.exe", "", Path.GetDirectoryName(MakeAssembly("LJUDDotNet")));
			Assert.True(InGac("LJUDDotNet"));
			Tool("GacInstaller.exe", MakeAssembly("LabJack.LJM"));
			string output = Tool("GacUninstaller.exe", "");
			Assert.DoesNotContain("Error", output);
			Assert.False(InGac("LJUDDotNet"));
			Assert.False(InGac("LabJack.LJM"));
			// Nothing left to remove: each of the two failures is printed.
			output = Tool("GacUninstaller.exe", "");
			// Splitting on the marker gives one piece more than it has occurrences, so three
			// pieces mean exactly two printed errors.
			Assert.Equal(2, output.Split(new[] { "Error: " }, StringSplitOptions.None).Length - 1);
		}

		[Fact]
		public void InstallerPrintsTheFailureForAMissingFileAndEnds()
		{
			string output = Tool("GacInstaller.exe", "/no/such/file.dll");
			Assert.Contains("Exception", output);
			Assert.Contains("/no/such/file.dll", output);
		}
	}
}
