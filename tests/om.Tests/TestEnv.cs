using System;
using System.Diagnostics;
using System.IO;
using lanvofen;
using Xunit;

// The tests share AppStatic's static state (code, token table, user data folder), so they run one
// at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace om.Tests
{
	/// <summary>
	/// Points the user data folder at a temporary folder of the test run and loads the booklet
	/// wording once, as MainFormOM does at start.
	/// </summary>
	static class TestEnv
	{
		static BaseDoc baseObj;

		static TestEnv()
		{
			string strData = Path.Combine(Path.GetTempPath(), "om-tests-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", strData);
			new AppStatic().Code = "om";
		}

		public static void Init()
		{
		}

		public static BaseDoc Base
		{
			get
			{
				if (baseObj == null)
				{
					BaseDoc baseNew = new BaseDoc();
					Assert.True(baseNew.LoadData());
					Stopwatch sw = Stopwatch.StartNew();
					while (!baseNew.Initialized)
					{
						Assert.True(sw.Elapsed.TotalSeconds < 30, "om_base.xml did not load");
						System.Threading.Thread.Sleep(10);
					}
					baseObj = baseNew;
				}
				return baseObj;
			}
		}
	}
}
