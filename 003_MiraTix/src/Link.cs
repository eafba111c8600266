using System;
using System.Diagnostics;

namespace MiraTix
{
	/// <summary>
	/// Opens web addresses with the desktop's browser.
	/// </summary>
	public class Link
	{
		/// <summary>
		/// Hands the url to xdg-open, the desktop's launcher for web addresses. Mono's
		/// Process.Start(url) finds no launcher here, so xdg-open is started by name from PATH.
		/// A failure to start it throws; the callers catch it and show an ErrorForm.
		/// </summary>
		/// <param name="url">The web address to open.</param>
		public static void launch(string url)
		{
			Process.Start("xdg-open", url);
		}
	}
}
