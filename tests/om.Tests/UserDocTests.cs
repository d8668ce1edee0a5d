using System.IO;
using lanvofen;
using Xunit;

namespace om.Tests
{
	/// <summary>
	/// The instructors through UserDoc, called as MainFormOM and the instructor dialogs call it.
	/// </summary>
	public class UserDocTests
	{
		private AppStatic AppObj = new AppStatic();

		private string UserFile
		{
			get { return AppObj.UserDataFolder + "om_user.xml"; }
		}

		/// <summary>
		/// MainFormOM's start: the user file is loaded, then the default user checked.
		/// </summary>
		private static UserDoc StartUp()
		{
			UserDoc UserObj = new UserDoc();
			UserObj.BaseClass = TestEnv.Base;
			UserObj.LoadData();
			UserObj.Initialized = true;
			UserObj.CheckDefaultUser();
			return UserObj;
		}

		private UserDoc FirstStart()
		{
			TestEnv.Init();
			File.Delete(UserFile);
			return StartUp();
		}

		/// <summary>
		/// UserMgmtDlg's Add, the new instructor becoming current.
		/// </summary>
		private static void AddUser(UserDoc UserObj, string strID)
		{
			Assert.False(UserObj.UserExists(strID));
			UserObj.CreateUser(strID, string.Empty, false);
			UserObj.LastUserID = strID;
			UserObj.LastLogin = strID;
			UserObj.UserSetInfo(strID, 0);
		}

		/// <summary>
		/// UserSignInDlg's OK with the instructor at nIndex and the typed password.
		/// </summary>
		private static bool SignIn(UserDoc UserObj, int nIndex, string strTyped)
		{
			if (!UserObj.UserPWMatches(UserObj.GetUserNodeList().Item(nIndex), strTyped))
				return false;
			UserObj.LastUserID = UserObj.GetUserIDListStr()[nIndex];
			UserObj.LastLogin = UserObj.LastUserID;
			UserObj.IsAdmin = (UserObj.LastLogin == UserObj.Admin);
			return true;
		}

		[Fact]
		public void SignInTakesTheRightPasswordOnly()
		{
			UserDoc UserObj = FirstStart();
			Assert.True(UserObj.SystemUserAdded);
			Assert.Equal(new[] { AppObj.UserName }, UserObj.GetUserIDListStr());

			// The system user has no password yet, so an empty box signs in.
			Assert.True(SignIn(UserObj, 0, ""));
			Assert.True(UserObj.IsAdmin);

			UserObj.SetPWByIndex(0, "Oak tree 7");
			// The user file keeps a salted hash, not the password.
			Assert.DoesNotContain("Oak tree 7", UserObj.GetUserPW(UserObj.GetUserNodeList().Item(0)));
			Assert.False(SignIn(UserObj, 0, ""));
			Assert.False(SignIn(UserObj, 0, "oak tree 7"));
			Assert.True(SignIn(UserObj, 0, "Oak tree 7"));

			AddUser(UserObj, "bea");
			Assert.True(SignIn(UserObj, 1, ""));
			Assert.False(UserObj.IsAdmin);
		}

		[Fact]
		public void ChallengePhraseClearsThePassword()
		{
			TestEnv.Init();
			File.WriteAllText(UserFile, "<user_list last_user_id=\"ann\" admin=\"ann\" use_system_user=\"true\">" +
				"<user name=\"ann\" password=\"Oak tree 7\" phrase=\"First dog?\" response=\"Rex\" info=\"0\"/></user_list>");
			UserDoc UserObj = StartUp();
			Assert.False(UserObj.SystemUserAdded);
			Assert.Equal("ann", UserObj.LastLogin);
			Assert.Equal("First dog?", UserObj.GetChallengeQuestion("ann"));

			// UserChallengeDlg compares the phrase exactly; on a match the sign-in dialog clears
			// the password.
			Assert.False(SignIn(UserObj, 0, ""));
			// A password an older file kept as typed still signs in, and is hashed from then on.
			Assert.True(SignIn(UserObj, 0, "Oak tree 7"));
			Assert.NotEqual("Oak tree 7", UserObj.GetUserPW(UserObj.GetUserNodeList().Item(0)));
			Assert.True(SignIn(UserObj, 0, "Oak tree 7"));
			Assert.Equal("Rex", UserObj.GetChallengePhrase("ann"));
			UserObj.SetPWByIndex(0, string.Empty);
			Assert.True(SignIn(UserObj, 0, ""));
		}

		[Fact]
		public void DeletedInstructorsAreFlaggedThenRemoved()
		{
			UserDoc UserObj = FirstStart();
			AddUser(UserObj, "bea");
			UserObj.SetText(UI.PictureFileName, "bea.jpg", UserTokens.PicFileName);
			File.WriteAllText(AppObj.UserDataFolder + "bea.jpg", "");
			AddUser(UserObj, "cal");
			Assert.Equal(new[] { AppObj.UserName, "bea", "cal" }, UserObj.GetUserIDListStr());

			// UserMgmtDlg flags the instructor; MainFormOM removes the flagged ones afterwards.
			UserObj.UserSetInfo("bea", 1);
			Assert.Equal(new[] { AppObj.UserName, "bea", "cal" }, UserObj.GetUserIDListStr());
			foreach (string strID in UserObj.GetUserIDListStr())
			{
				if (UserObj.UserGetInfo(strID, 1))
				{
					UserObj.PictureDelete(strID);
					UserObj.DeleteUser(strID);
				}
			}
			Assert.Equal(new[] { AppObj.UserName, "cal" }, UserObj.GetUserIDListStr());
			Assert.False(File.Exists(AppObj.UserDataFolder + "bea.jpg"));
		}

		[Fact]
		public void InstructorDetailsReachTheTokens()
		{
			UserDoc UserObj = FirstStart();
			// UserNameCertDlg and UserAddressDlg writing their fields
			UserObj.SetText(UI.NameFirst, "Ann", UserTokens.NameFirst);
			UserObj.SetInt(UI.CertOption, 1);
			UserObj.SetBoolean(UI.CertNFB, true);
			UserObj.SetText(UI.CertText, UserObj.CertificationText());
			UserObj.SetText(UI.Address1, "12 Oak St & Co");
			UserObj.SetText(UI.City, "Springfield");
			UserObj.SetText(UI.State, "IL");
			UserObj.SetText(UI.PostalCode, "62701");

			// the sign-in
			UserObj.LoadXslt();
			UserObj.UpdateTokenValues();
			Assert.Equal("Ann", AppObj.HashSubstitute("#NameFirst#"));
			Assert.Equal(TestEnv.Base.InstructorCertText(BIIntroCert.COMS) + ", " + TestEnv.Base.InstructorCertText(BIIntroCert.NFB),
				AppObj.HashSubstitute("#InstructorCerts#"));
			Assert.Equal("12 Oak St &amp; Co<br />Springfield, IL 62701", AppObj.HashSubstitute("#InstructorAddressBlock#"));

			// Another instructor signing in leaves nothing of the first.
			AddUser(UserObj, "bea");
			UserObj.UpdateTokenValues();
			Assert.Equal("", AppObj.HashSubstitute("#NameFirst##InstructorAddressBlock#"));
		}

		[Fact]
		public void ThemeAndColumnsAreKeptPerInstructor()
		{
			UserDoc UserObj = FirstStart();
			UserObj.SetInt(UI.ThemeIndex, 3);
			UserObj.StdListViewSetColumn(UIStdListView.ColumnTwo, 222);
			UserObj.ContextHelpSetForm(UIContextHelpForm.Left, 300);
			AddUser(UserObj, "bea");
			UserObj.SetInt(UI.ThemeIndex, 5);
			UserObj.Save();
			Assert.False(UserObj.Modified);

			UserObj = StartUp();
			Assert.Equal("bea", UserObj.LastLogin);
			Assert.Equal(5, UserObj.GetInt(UI.ThemeIndex));
			Assert.Equal(150, UserObj.StdListViewGetColumn(UIStdListView.ColumnTwo));
			UserObj.LastLogin = AppObj.UserName;
			Assert.Equal(3, UserObj.GetInt(UI.ThemeIndex));
			Assert.Equal(222, UserObj.StdListViewGetColumn(UIStdListView.ColumnTwo));
			Assert.Equal(300, UserObj.ContextHelpGetForm(UIContextHelpForm.Left));
		}

		[Fact]
		public void ColumnWidthsSetWhileTheListLaysOutAreNotKept()
		{
			UserDoc UserObj = FirstStart();
			// StdList.LoadListColumns: the widths it sets fire ColumnWidthChanged for every column.
			UserObj.Initialized = false;
			UserObj.StdListViewSetColumn(UIStdListView.ColumnTwo, 60);
			UserObj.Initialized = true;
			Assert.Equal(150, UserObj.StdListViewGetColumn(UIStdListView.ColumnTwo));
		}

		[Fact]
		public void PhoneNumberFormatsNorthAmericanNumbers()
		{
			Assert.Equal("(212) 555-0123", new PhoneNumber("212.555.0123", true).ToString());
			Assert.Equal("(800) 555-0199 x12", new PhoneNumber(" +1 (800) 555-0199 ext. 12", true).ToString());
			// An area code or exchange starting with 0 or 1, or too few digits, is left as typed.
			foreach (string strTyped in new[] { "112-555-0123", "212-155-0123", "555-0123", "" })
			{
				PhoneNumber objPN = new PhoneNumber(strTyped, true);
				Assert.False(objPN.IsNanpValid);
				Assert.Equal(strTyped, objPN.ToString());
			}
		}
	}
}
