/*
 * Replaces the product-and-version text set by the base constructor with one line per item:
 * operating system, runtime, browser, user, network, screen, and the program and data folders. The
 * caption set here is also what the inherited Load handler uses as the text box's accessible name.
 */
using System;

namespace lanvofen
{
	/// <summary>
	/// Help > System Info: the about box layout, filled with what the program runs on.
	/// </summary>
	public class AboutSystemDlg : AboutBoxDlg
	{
		public AboutSystemDlg()
		{
			// GetIEVersion gives an empty string when the registry key or its value is absent or
			// cannot be read, so that case is reported as not installed.
			string strIE = AppObj.GetIEVersion();

			this.Text = AppObj.AssemblyTitle + " - System Information";
			infoRTB.Text = "Operating system: " + Environment.OSVersion
				+ "\n.NET runtime: " + Environment.Version + (Environment.Is64BitProcess ? " (64-bit)" : "")
				+ "\nInternet Explorer: " + (strIE == string.Empty ? "not installed" : strIE)
				+ "\nUser: " + AppObj.UserName + (AppObj.IsUserAdmin ? " (administrator)" : "")
				+ "\nNetwork connection: " + (AppObj.IsNetworkConnection ? "yes" : "no")
				+ "\nScreen: " + AppObj.ScrWidth + " x " + AppObj.ScrHeight
				+ "\nProgram version: " + AppObj.FileVersion
				+ "\nProgram folder: " + AppObj.AppPath
				+ "\nData folder: " + AppObj.UserDataFolder;
		}
	}
}
