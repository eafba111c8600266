using System;
using System.EnterpriseServices.Internal;

namespace InstallLJUDNET
{
	class GacUninstaller
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Publish p = new Publish();
			
			string File = "LJUDDotNet.dll";

			// Arguments are joined with single spaces into one path, so a path the shell split at
			// its spaces is rebuilt; with no arguments the default name stays.
			if(args.Length != 0)
			{
				int ArgCount = 0;

				foreach (string Argument in args)
				{
					if(ArgCount == 0)
					{
						ArgCount ++;
						File = Argument;
					}else
					{
						// Every argument after the first is appended with a space.
						File = File + " " + Argument;
					}
				}
			}

			try
			{
				p.GacRemove(File);
			}
			catch (Exception e)
			{
				Console.Out.WriteLine("Error: " + e.ToString());
				// Blocks until console input arrives before continuing.
				Console.In.Read();
			}

			// The second assembly is removed only in the no-argument default run.
			if(args.Length == 0)
			{
				File = "LabJack.LJM.dll";
				try
				{
					p.GacRemove(File);
				}
				catch (Exception e)
				{
					Console.Out.WriteLine("Error: " + e.ToString());
					Console.In.Read();
				}
			}
		}
	}
}
