using System;
using System.Windows.Forms;

namespace lanvofen
{
//********************************************************************
public class CuComp
{
    // Variables
    private CULib.CheckerClass CU;
    private AppStatic AppObj = new AppStatic();

    private bool bAutoUpdate = true;    // By default, enable auto check to update.
    private bool bReady;                // Whether the CU object was created and is ready for use.
    private string strInfo = "Check Updates Module Version ";
    private string strVersion = "n/a";

    //====================================================================
    // CuComp Methods
    //
    // Class constructor
    public CuComp()
    {
        // If the update library cannot be created, the error is shown and CU stays null. Ready
        // then stays false, so every later call skips the library instead of throwing.
        try
        {
            CU = new CULib.CheckerClass();
        }
        catch (Exception exc)
        {
            AppObj.ShowMsg("CU.dll has an installation error due to " + exc.Message,
                "Check for Updates");
            CU = null;
        }
        if (CU != null)
        {
            bReady = true;
            // The module version is read only when CU exists; otherwise InfoStr keeps reporting
            // "n/a".
            strVersion = AppObj.ModuleVersion(AppObj.CommonFilesFolder + @"bin\cu.dll") + "\n";
        }
    } // End CuComp()
//********************************************************************
    // Method to initialize the Check Updates utility DLL.
    public void LoadData()
    {
        if (Ready)
        {
            // An empty value is passed in the course slot.
            string strCourse = "";       // Formerly used for a Course Code value

            // LoadData must run before CheckUpdate so the library has the product code, name,
            // version and key path to check against.
            CU.SetProductInfo2(AppObj.Code, AppObj.AssemblyProduct, AppObj.FileVersion,
                strCourse);
            CU.SetKeyPath(AppObj.AppPath);
        }
    } // End method LoadData
//********************************************************************
    // Method to check if Check Updates has been initialized.
    private bool Ready
    {
        get { return bReady; }
    } // End method Ready
//********************************************************************
    // Method to conduct a silent UpdateCheck by the Check Updates utility. (Used as an initial startup process.)
    public void InitialStatus()
    {
        // First, check if this is the first run after an assembly update was installed.
        if (AppObj.Updated)
        {
            // On the first start after an update, only the completion notice is shown and no new
            // check is made.
            ShowUpdatedDlg();            // Set status of update with a notification dialog.
        }
        else
        {
            // The silent check runs only for administrators, because starting the update process
            // needs an administrator.
            if (UseAutoUpdate && AppObj.IsUserAdmin)
            {
                // Next check if automatic updates should be performed (that is, during InitialStatus only).
                // And the user is an Admin since an Admin must be present to start the update process.
                CheckUpdate(false);    // Status flag is false since this is a silent check.
            }
        }
    } // End method InitialStatus
//********************************************************************
    // Method to conduct a user requested CheckForUpdate by the Check Updates utility.
    public void CheckUpdate(bool bInteractive)
    {
        if (Ready)
        {
            // First do the check
            int nVersionCheck;
            string strErrDesc;

            // A result of 0 leads on to the download; any other value is a status code handled in
            // the else branch.
            nVersionCheck = CU.CheckForUpdate;

            // Next download
            if (nVersionCheck == 0)
            {
                // If check is successful then download
                nVersionCheck = CU.DownloadUpdate;

                // On download successful, show the updater msg and call update process
                if (nVersionCheck == 0)
                {
                    strErrDesc = "";
                    // A result of 0 means the updater has started. The application then exits so
                    // its files can be replaced; any other result is shown to the user.
                    nVersionCheck = CU.get_StartUpdate(strErrDesc);
                    // Exit after we start the updater
                    if (nVersionCheck == 0)
                    {
                        Application.Exit();
                        return;
                    }

                    CU.ShowResult(nVersionCheck);
                    return;
                }
                // Notify if error on Download
                if (nVersionCheck != (int)CULib.UPDATECHECKVARS.UPDATE_ERR_DOWNLOAD_SUCCESS)
                {
                    CU.ShowResult(nVersionCheck);
                    return;
                }
            }
            else
            {
                // Notify user based on version check return value
                switch (nVersionCheck)
                {
                    // "No updates needed" and "no version file" stay quiet here; they are shown
                    // only when bInteractive marks an interactive check.
                    case (int)CULib.UPDATECHECKVARS.UPDATE_NO_UPDATES_NEEDED:
                        break;
                    case (int)CULib.UPDATECHECKVARS.UPDATE_ERR_NO_VERSION_FILE:
                        break;
                    default:
                        // Any other code except the get-version-success code is shown, even during
                        // a silent check.
                        if (nVersionCheck != (int)CULib.UPDATECHECKVARS.UPDATE_ERR_GET_VER_SUCCESS)
                        {
                            CU.ShowResult(nVersionCheck);
                            return;
                        }
                        break;
                }
                if (bInteractive)
                {
                    CU.ShowResult(nVersionCheck);     // Only display msg if interactive check.
                }
            }
        }
    } // End method CheckUpdate
//********************************************************************
    public void ShowUpdatedDlg()
    {
        // Action taken on updated assemblies
        string strMsg;
        string strTitle = "Update Complete";

        // Check if application assemblies were updated
        if (AppObj.Updated)
        {
            strMsg = string.Format("{0} updated successfully to version {1}.\n", AppObj.AssemblyTitle, AppObj.FileVersion);
            // Downloaded update files for this product code are removed before the message is
            // shown.
            Cleanup();
            AppObj.ShowMsg(strMsg, strTitle);
        }
    } // End method ShowUpdatedDlg
//********************************************************************
    // Method to cleanup downloaded updates in the Check Updates folder.
    private void Cleanup()
    {
        if (Ready)
        {
            CU.get_Cleanup(AppObj.Code);
        }
    } // End method Cleanup
//********************************************************************
    // Getters and Setters
    public bool UseAutoUpdate
    {
        get { return bAutoUpdate; }
        set { bAutoUpdate = value; }
    } // End property UseAutoUpdate
//********************************************************************
    public string InfoStr
    {
        // Produces, for example, "Check Updates Module Version " followed by the DLL version and a
        // newline, or "n/a" if the library did not load.
        get { return strInfo + strVersion; }
    } // End property InfoStr
//********************************************************************
} // End class CuComp
} // End namespace lanvofen
