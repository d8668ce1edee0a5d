/*
 * Wraps the ASECOMLib speech engine behind the Ready flag. The constructor creates the engine,
 * LoadData starts it, and every later speech, punctuation, dialog and hook call checks Ready
 * first, so a failed creation or startup turns those calls into no-ops. Hook state is tracked in
 * bAseHooked and switched through UseTTS, StartAse and StopAse. Demo status is written into the
 * shared AppStatic flags. A string buffer lets callers build up text and speak it in one call.
 */
using System;
using System.Windows.Forms;
using ASECOMLib;

namespace lanvofen
{
	public class AseComp
	{
		/// <summary>
		/// Stays null when creation or the version lookup in the constructor throws; Ready guards
		/// each use in the calls that follow.
		/// </summary>
		TalkClass Ase;
		AppStatic AppObj = new AppStatic();

		bool bReady;
		bool bUseTTS;
		bool bAseHooked;
		/// <summary>
		/// Set when Startup or unhooking fails; after that HookMsaa does nothing.
		/// </summary>
		bool bAseFailed;

		string strBuffer = "";

		string strDemoTextDefault = "This is a demonstration of ";
		string strDemoText = "";
		string strInfo = "LANVOFEN Speech Environment Version ";
		string strVersion = "1.0";
		string strCopyright = "Microsoft Text to Speech Technology;\nCopyright (c) 1996-2001, Microsoft Corp.\nAll Rights Reserved.\n\n";


		public AseComp()
		{
			strDemoTextDefault = strDemoTextDefault + AppObj.AssemblyTitle + ". ";
			strDemoText = strDemoTextDefault;

			try
			{
				// Both lines share one try, so a failing version lookup also discards an engine
				// that was created.
				Ase = new TalkClass();
				strVersion = AppObj.ModuleVersion(AppObj.CommonFilesFolder + @"bin\ase.dll");
			}
			catch(Exception exc)
			{
				AppObj.ShowMsg("ase.dll has an installation error due to " + exc.Message, "Speech Error");
				Ase = null;
			}			
		}

		public void LoadData(bool bUseTTS)
		{
			if(Ase != null)
			{
				// The parameter shadows the bUseTTS field, which this method leaves untouched.
				int nTTS = 0;
				if(bUseTTS)
					nTTS = 1;

				//the call to the Ase startup routine must be done using System.IntPtr.ToInt32
				//since the handle type of the Ase startup routine is Int32 not IntPtr
				try
				{
					Ase.Startup(AppObj.HWnd.ToInt32(), AppObj.UserName, 0, nTTS);
					bReady = true;
				}
				catch(Exception exc)
				{
					AppObj.ShowMsg("Ase startup failed due to " + exc.Message, ToString());
					bAseFailed = true;
				}
			}
		}

		public void UnloadAse()
		{
			if(Ready)
			{
				Ase.Unload();
				bReady = false;
			}
		}

		public bool CheckDemo(string strDemoDetails)
		{
			// An empty argument keeps the current DemoText; anything else goes through the
			// DemoText setter, which adds the default prefix.
			if(strDemoDetails != string.Empty)
				DemoText = strDemoDetails;
			return CheckDemo();
		}

		public bool CheckDemo()
		{
			if(Ready)
			{
				try
				{
					string strDatPath = AppObj.AppPath + AppObj.Code + ".dat";
					string strExe = AppObj.AssemblyTitle;
					AppObj.IsDemo = Ase.get_isDemo(strDatPath, strExe, DemoText);
				}
				catch(Exception exc)
				{
					AppObj.ShowMsg(exc.Message, ToString());
				}
			}
			// When Ready is false or the query throws, the earlier AppObj.IsDemo is returned
			// unchanged.
			return AppObj.IsDemo;
		}

		public void timer()
		{
		}

		// properties

		public bool Ready
		{
			get
			{
				return bReady;
			}
			set
			{
				bReady = value;
			}
		}

		public string DemoText
		{
			get
			{
				return strDemoText;
			}
			set
			{
				// The prefix is added on every set, so writing back a value read from the getter
				// repeats it: with title X, setting "abc" gives "This is a demonstration of X.
				// abc".
				strDemoText = strDemoTextDefault + value;
			}
		}

		public string InfoStr
		{
			get
			{
				return strInfo + strVersion + "\n";
			}
		}

		public string CopyrightStr
		{
			get
			{
				return strCopyright;
			}
		}

		public bool UseTTS
		{
			get
			{
				return bUseTTS;
			}
			set
			{
				bUseTTS = value;
				if(bUseTTS)
					StartAse();
				else
					StopAse();
			}
		}

		// public methods

		public void UsePunc(bool bAction)
		{
			if(Ready)
				Ase.SetPunctuation(bAction);
		}

		/// <summary>
		/// Shows the beta message for a beta build, otherwise checks the demo status
		/// </summary>
		/// <returns>The "IsDemo" flag</returns>
		public bool ShowDemoDlg()
		{
			string strPrefix = string.Empty;
			if(AppObj.IsBeta) strPrefix += "Beta ";
			if(AppObj.IsDemo) strPrefix += "Demo";

			// The prefix is used only on the beta path; a non-beta build ignores it and queries
			// the engine instead.
			if(!AppObj.IsBeta)
				AppObj.IsDemo = CheckDemo();
			else
				AppObj.ShowMsg(DemoText, strPrefix);
			return AppObj.IsDemo;
		}

		public void ShowSpeechDlg()
		{
			if(Ready)
				Ase.SetDialog();
		}

		public void Say(string strText)
		{
			if(Ready)
				Ase.say(strText);
		}

		public void Stop()
		{
			if(Ready)
				Ase.Kill();
		}

		public void StartAse()
		{
			if(Ready)
				HookMsaa(true);
		}

		public void StopAse()
		{
			if(Ready)
			{
				Ase.Kill();
				HookMsaa(false);
			}
		}

		public void HookMsaa(bool bAction)
		{
			if(Ready && !bAseFailed)
			{
				// Hooking happens only from the unhooked state and unhooking only from the hooked
				// state, so repeated calls with the same flag do nothing.
				if(!bAseHooked && (bAction != false))
				{
					try
					{
						Ase.SetHook(true);
						bAseHooked = true;
					}
					catch(Exception exc)
					{
						MessageBox.Show(AppObj.Wnd, "HSAA hook failed due to " + exc.Message, ToString());
						// A failed hook leaves the state unhooked, so a later call can try again.
						bAseHooked = false;
					}
				}
				else if(bAseHooked && (bAction == false))
				{
					try
					{
						Ase.SetHook(false);
						bAseHooked = false;
					}
					catch(Exception exc)
					{
						MessageBox.Show(AppObj.Wnd, "MSAA unhook failed due to " + exc.Message, ToString());
						// A failed unhook keeps bAseHooked set and blocks all further hook calls.
						bAseFailed = true;
					}
				}
			}
		}

		//text buffering methods

		public void BufferStart(string strText)
		{
			strBuffer = strText;
		}

		public void BufferAdd(string strText)
		{
			strBuffer += strText;
		}

		public void BufferSay()
		{
			// Speech already in progress is cut off first; the buffer is cleared even when Ready
			// is false and nothing was spoken.
			Stop();
			Say(strBuffer);
			BufferDelete();
		}

		public void BufferDelete()
		{
			strBuffer = "";
		}

		public void BufferStop()
		{
			Stop();
			BufferDelete();
		}

		public bool IsTalking
		{
			get
			{
				return Ready && Ase.IsTalking;
			}
		}
	}
}
