using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net;
using LabJack.LabJackUD;

namespace MiraTix
{
	/// <summary>
	/// Versions of the UD driver: the newest one published online and the one installed here.
	/// </summary>
	public class UDInfo
	{
		/// <summary>
		/// Reads the newest driver version from the version file UDdriver.txt, found under the
		/// address in the VersionFilesUrl setting. Throws when the file cannot be read or holds
		/// no number; the callers catch that.
		/// </summary>
		/// <returns>The published driver version.</returns>
		public static double getOnlineVersion()
		{
			string verURL = ConfigurationManager.AppSettings["VersionFilesUrl"] + "UDdriver.txt";

			WebClient wClient = new WebClient();
			Stream stream = wClient.OpenRead(verURL);
			StreamReader sr = new StreamReader(stream);
			double version = Convert.ToDouble(sr.ReadToEnd(), CultureInfo.InvariantCulture);
			stream.Close();
			return version;
		}

		/// <summary>
		/// The version of the UD driver installed on this machine.
		/// </summary>
		/// <returns>The installed driver version.</returns>
		public static double getInstalledVersion()
		{
			return LJUD.GetDriverVersion();
		}
	}
}
