// Stand-in for the update service component (CULib.CheckerClass, a COM library that talks to the
// vendor's update server). CheckForUpdate compares the product version with a version file in the
// key path; there is no update server here, so DownloadUpdate always answers a download error.
using System;
using System.IO;
using System.Windows.Forms;

namespace CULib
{
	public enum UPDATECHECKVARS
	{
		UPDATE_FOUND = 0,
		UPDATE_ERR_GET_VER_SUCCESS = 1,
		UPDATE_NO_UPDATES_NEEDED = 2,
		UPDATE_ERR_NO_VERSION_FILE = 3,
		UPDATE_ERR_DOWNLOAD_SUCCESS = 4,
		UPDATE_ERR_DOWNLOAD = 5
	}

	public class CheckerClass
	{
		string strCode = "";
		string strProduct = "";
		string strVersion = "";
		string strKeyPath = "";

		public void SetProductInfo2(string strProductCode, string strProductName, string strFileVersion, string strCourse)
		{
			strCode = strProductCode;
			strProduct = strProductName;
			strVersion = strFileVersion;
		}

		public void SetKeyPath(string strPath)
		{
			strKeyPath = strPath;
		}

		// The version file "<code>.ver" in the key path holds the newest version on offer.
		public int CheckForUpdate
		{
			get
			{
				string strFile = Path.Combine(strKeyPath, strCode + ".ver");
				if (!File.Exists(strFile))
					return (int)UPDATECHECKVARS.UPDATE_ERR_NO_VERSION_FILE;
				Version verOffered, verHave;
				if (!Version.TryParse(File.ReadAllText(strFile).Trim(), out verOffered) ||
					!Version.TryParse(strVersion, out verHave))
					return (int)UPDATECHECKVARS.UPDATE_ERR_NO_VERSION_FILE;
				if (verOffered > verHave)
					return (int)UPDATECHECKVARS.UPDATE_FOUND;
				return (int)UPDATECHECKVARS.UPDATE_NO_UPDATES_NEEDED;
			}
		}

		public int DownloadUpdate
		{
			get { return (int)UPDATECHECKVARS.UPDATE_ERR_DOWNLOAD; }
		}

		public int get_StartUpdate(string strErrDesc)
		{
			return (int)UPDATECHECKVARS.UPDATE_ERR_DOWNLOAD;
		}

		public void get_Cleanup(string strProductCode)
		{
		}

		public void ShowResult(int nResult)
		{
			string strMsg;
			switch ((UPDATECHECKVARS)nResult)
			{
				case UPDATECHECKVARS.UPDATE_NO_UPDATES_NEEDED:
					strMsg = strProduct + " " + strVersion + " is up to date.";
					break;
				case UPDATECHECKVARS.UPDATE_ERR_NO_VERSION_FILE:
					strMsg = "No version information is available for " + strProduct + ".";
					break;
				case UPDATECHECKVARS.UPDATE_ERR_DOWNLOAD:
					strMsg = "The update could not be downloaded.";
					break;
				default:
					strMsg = "Update check result " + nResult + ".";
					break;
			}
			MessageBox.Show(strMsg, "Check for Updates");
		}
	}
}
