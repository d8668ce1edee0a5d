/*
 * Modal prompt for a search string: the caller sets FindText, shows the dialog, and reads FindText
 * back when it returns OK. The text box is filled from FindText on load and copied back only on
 * OK, so cancelling keeps the previous string. WholeWords and Reverse are plain flags kept for the
 * caller, and the dialog itself does not read them.
 */
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Resources;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;

namespace lanvofen {
    public class AppFindDlg : Form {
        private IContainer components;
        private Label textLabel;
        private TextBox textBox1;
        private Button okBtn;
        private Button closelBtn;
        private bool bWholeWords = false;
        private bool bReverse = false;

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AppFindDlg));
            this.textLabel = new System.Windows.Forms.Label();
            this.textBox1 = new TextBoxEx();
            this.okBtn = new System.Windows.Forms.Button();
            this.closelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();

            resources.ApplyResources(this.textLabel, "textLabel");
            this.textLabel.Name = "textLabel";
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            resources.ApplyResources(this.okBtn, "okBtn");
            this.okBtn.Name = "okBtn";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            resources.ApplyResources(this.closelBtn, "closelBtn");
            this.closelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closelBtn.Name = "closelBtn";
            this.closelBtn.UseVisualStyleBackColor = true;
            this.closelBtn.Click += new System.EventHandler(this.closelBtn_Click);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.closelBtn;
            this.ControlBox = false;
            this.Controls.Add(this.closelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppFindDlg";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AppFindDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region constructor
        private string strText = "";

        public AppFindDlg() {
            InitializeComponent();
        }
        #endregion
        #region form handlers

        private void AppFindDlg_Load(object sender, EventArgs e) {
            textBox1.Text = FindText;
        }

        /// <summary>
        /// Enter also lands here because okBtn is the AcceptButton; the result is set before Close
        /// so ShowDialog returns OK.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
            FindText = textBox1.Text;
            Close();
        }

        /// <summary>
        /// Escape also routes here through CancelButton, and FindText is left as it was.
        /// </summary>
        private void closelBtn_Click(object sender, EventArgs e) {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        #endregion

        #region Properties
        public string FindText {
            get { return strText; }
            set { strText = value; }
        }

        public bool WholeWords {
            get { return bWholeWords; }
            set { bWholeWords = value; }
        }

        public bool Reverse {
            get { return bReverse; }
            set { bReverse = value; }
        }
        #endregion

    }

}
