using System;

using System.Windows.Forms;

namespace lanvofen
{
	/// <summary>
	/// Rich text box that selects all its text on Ctrl+A and whenever it gains focus.
	/// </summary>
	public class RichTextBoxEx : System.Windows.Forms.RichTextBox
	{
		//Handles Ctrl-A as select all before the key is processed
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			//if user pressed control
			if(e.Control)
			{
				// if code is for Ctrl-A, select all
				if(e.KeyCode == Keys.A)
				{
					//select all
					SelectAll();		
					//do not treat this key as an input key for the control
					e.IsInputKey = false;
				}
				//else there is no handler for this override
				else
				{
					// Any other Ctrl combination keeps the normal handling.
					base.OnPreviewKeyDown(e);
				}
			}
			else
			{
				base.OnPreviewKeyDown(e);			
			}
		}

		//Fired when control gets focus
		protected override void OnEnter(EventArgs e)
		{
			// The base runs first so Enter subscribers see the event before the selection changes.
			base.OnEnter(e);
			//select all the text
			this.SelectAll();
		}
		

	}//public class RichTextBoxEx : System.Windows.Forms.RichTextBox
}//namespace lanvofen
