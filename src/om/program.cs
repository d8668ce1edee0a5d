using System;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace om
	{
	static class Program  
	{
	// used to limit running instance of app to one at any time
	private const int SW_RESTORE = 9;
	/// <summary>
	/// Kept in a static field so the mutex, and its ownership, lasts for the whole process rather
	/// than being released by collection.
	/// </summary>
	static System.Threading.Mutex mutex;

	#region win32 imports
	[DllImport("User32.dll")]
	private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
	[DllImport("User32.dll")]
	private static extern int SetForegroundWindow(IntPtr hWnd);
	[DllImport("User32.dll")]
	private static extern int IsIconic(IntPtr hWnd);
	#endregion

	public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
		MessageBox.Show("unhandled: " + e.Exception.Message,
			 "Unhandled Exception", 
			 MessageBoxButtons.OK, 
			 MessageBoxIcon.Error);
		}

	public static void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
        MessageBox.Show("unhandled: " + e.ExceptionObject.ToString(), 
			"Unhandled Exception", 
			MessageBoxButtons.OK, 
			MessageBoxIcon.Error);
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
        static void Main()
			{
			// ThreadException covers exceptions on the UI thread. The domain handler below covers
			// other threads, such as the background list loading.
			Application.ThreadException +=
				new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
			Thread.GetDomain().UnhandledException +=
				new UnhandledExceptionEventHandler(Application_UnhandledException);

			// This check must come before any form is created, so a second copy exits without
			// showing a window.
			if (IsAlreadyRunning())
				{
				SwitchToCurrentInstance();
				return;
				}

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			MainFormOM frmMainForm = new MainFormOM();
			try
				{
				Application.Run(frmMainForm);
				}
			catch (Exception ex)
				{
				MessageBox.Show("Exception on Main run with " + ex.Message, "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			finally
				{
				// force cleanup
				Application.Exit();
				}	
			}


		private static bool IsAlreadyRunning()
			{
			// The mutex name comes from the GUID of this program's own Program type, which is the
			// same in every copy of the program, so all copies compete for one name.
			String strMutexName = typeof(Program).GUID.ToString();
			bool createdNew = false;
			try
				{
				mutex = new System.Threading.Mutex(true, strMutexName, out createdNew);
				}
			catch (UnauthorizedAccessException)
				{
				// An access failure is treated as no other copy running, so start-up continues.
				createdNew = true;
				}
			return !createdNew;
			}
			

		/// <summary>
		/// Get the MainWindowHandle of the current application instance, if there is one.
		/// </summary>
		/// <returns>IntPtr.Zero if there is no current instance.</returns>
		private static IntPtr GetCurrentInstanceWindowHandle()
			{
			IntPtr hWnd = IntPtr.Zero;
			Process process = Process.GetCurrentProcess();
			Process[] processes = Process.GetProcesses();
			foreach (Process procOther in processes)
				{
                // Matches by process name only, ignoring case. The first other process with that
                // name is chosen.
                if (string.Equals(procOther.ProcessName, process.ProcessName, StringComparison.OrdinalIgnoreCase))
					{
					if (procOther.Id != process.Id)
						{
						// A process with no visible main window gives IntPtr.Zero, so nothing is
						// brought forward.
						hWnd = procOther.MainWindowHandle;
						break;
						}
					}
				}
			return hWnd;
			}


		/// <summary>
		/// Switch to an already-running instance of the application.
		/// </summary>
		public static void SwitchToCurrentInstance()
			{
			IntPtr hWnd = GetCurrentInstanceWindowHandle();
			if (hWnd != IntPtr.Zero)
				{	
				// Restore the window if it is minimized.
				if (IsIconic(hWnd) != 0)
					ShowWindow(hWnd, SW_RESTORE);
					// Make the window the foreground window.
				SetForegroundWindow(hWnd);
				}
			}



		}
	}
