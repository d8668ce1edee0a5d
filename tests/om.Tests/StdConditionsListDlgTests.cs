using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace om.Tests
{
	/// <summary>
	/// The eye condition list (Select Condition on the Eye Conditions screen) through its own list handlers:
	/// the list repaints its rows whenever focus or the pointer moves, and a new condition is chosen
	/// by selecting it.
	/// </summary>
	public class StdConditionsListDlgTests
	{
		StdConditionsListDlg dlg = new StdConditionsListDlg();

		T Field<T>(string strName)
		{
			return (T)typeof(StdConditionsListDlg).GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
		}

		void Paint(int nIndex, DrawItemState state)
		{
			using (Bitmap bmp = new Bitmap(200, 20))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				typeof(StdConditionsListDlg).GetMethod("conListBox_DrawItem", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg,
					new object[] { null, new DrawItemEventArgs(g, dlg.Font, new Rectangle(0, 0, 200, 20), nIndex, state) });
			}
		}

		[Fact]
		public void Repaints_KeepTheChoicesAndANewConditionClearsThem()
		{
			dlg.BaseClass = TestEnv.Base;
			ListBox conListBox = Field<ListBox>("conListBox");
			int nCataract = conListBox.Items.IndexOf("Cataract");
			int nStrabismus = conListBox.Items.IndexOf("Strabismus");

			// Strabismus offers a fourth option; Cataract, chosen after it, has three.
			conListBox.SelectedIndex = nStrabismus;
			Field<RadioButton>("eyeOptionRB4").Checked = true;
			conListBox.SelectedIndex = nCataract;
			Assert.False(Field<RadioButton>("eyeOptionRB4").Checked);

			// The first option and an unticked picture survive the selected row and another row
			// being painted.
			Field<RadioButton>("eyeOptionRB1").Checked = true;
			Field<CheckBox>("conEyePicCB").Checked = false;
			Paint(nCataract, DrawItemState.Selected);
			Paint(nStrabismus, DrawItemState.None);
			Assert.True(Field<RadioButton>("eyeOptionRB1").Checked);
			Assert.False(Field<CheckBox>("conEyePicCB").Checked);
			Assert.EndsWith(TestEnv.Base.EyeConditionPictureName(nCataract), Field<PictureBox>("conEyePicBox").ImageLocation);

			typeof(StdConditionsListDlg).GetMethod("okBtn_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { null, null });
			Assert.Equal(BIEyeOptions.InLeftEye, dlg.EyeOption);
			Assert.Equal("", dlg.EyePicture);
		}
	}
}
