/*
 * Installs an assembly into the global assembly cache. Uses "LJUDDotNet.dll" by default, or a path
 * rebuilt from the command-line arguments, and prints any failure.
 */
using System;
using System.EnterpriseServices.Internal;

namespace InstallLJUDNET
{
    class GacInstaller
    {
        [STAThread]
        static void Main(string[] args)
        {
            Publish oPublish = new Publish();
            string sPath = "LJUDDotNet.dll";
            if (args.Length > 0)
            {
                int argCount = 0;
                // Arguments are rejoined with single spaces, so an unquoted path split by the
                // shell is restored: "C:\My" and "Dir\a.dll" become "C:\My Dir\a.dll".
                foreach (string s in args)
                {
                    if (argCount == 0)
                    {
                        argCount++;
                        sPath = s;
                    }
                    else
                    {
                        sPath = sPath + " " + s;
                    }
                }
            }
            try
            {
                oPublish.GacInstall(sPath);            
            }
            catch (Exception e)
            {
                System.Console.Out.WriteLine("" + e);
                // Waits for input so the error stays visible before the console closes.
                System.Console.In.Read();
            }
        }
    }
}
