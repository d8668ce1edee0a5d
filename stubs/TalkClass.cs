// Stand-in for the speech engine component (ASECOMLib.TalkClass, a COM device driver that is not
// on this machine). Its calls only keep state. get_isDemo is the licence check: it always answers
// true, so the program runs as its demo edition. No key or licence file is ever read or made.
using System;

namespace ASECOMLib
{
	public class TalkClass
	{
		int nHwnd;
		string strUser = "";
		bool bTTS;
		bool bStarted;
		bool bPunctuation;
		bool bHooked;
		string strLastSaid = "";

		public void Startup(int hwnd, string strUserName, int nReserved, int nTTS)
		{
			nHwnd = hwnd;
			strUser = strUserName;
			bTTS = nTTS != 0;
			bStarted = true;
		}

		public void Unload()
		{
			bStarted = false;
			bHooked = false;
		}

		public bool get_isDemo(string strDatPath, string strExe, string strDemoText)
		{
			return true;
		}

		public void SetPunctuation(bool bAction)
		{
			bPunctuation = bAction;
		}

		public void SetDialog()
		{
		}

		public void say(string strText)
		{
			if (bStarted)
				strLastSaid = strText;
		}

		public void Kill()
		{
			strLastSaid = "";
		}

		// Speech is not heard here: a said text is over as soon as it is taken.
		public bool IsTalking
		{
			get { return false; }
		}

		public void SetHook(bool bAction)
		{
			bHooked = bAction;
		}
	}
}
