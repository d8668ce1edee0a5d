namespace om
{
    // IDE will generate elements of this form
    partial class StdConditionsDiagramDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        // Required method for Designer support
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( StdConditionsDiagramDlg ) );
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.conEyeDescLabel = new System.Windows.Forms.Label();
            this.eyeDiagramIncludeCB = new System.Windows.Forms.CheckBox();
            this.colorDiagramCB = new System.Windows.Forms.CheckBox();
            this.conEyeDescPicBox = new System.Windows.Forms.PictureBox();
            this.eyeDescRTB = new lanvofen.RichTextBoxEx();
            ( ( System.ComponentModel.ISupportInitialize )( this.conEyeDescPicBox ) ).BeginInit();
            this.SuspendLayout();
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point( 489, 533 );
            this.okBtn.Margin = new System.Windows.Forms.Padding( 4 );
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size( 112, 30 );
            this.okBtn.TabIndex = 10;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler( this.okBtn_Click );
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point( 619, 533 );
            this.cancelBtn.Margin = new System.Windows.Forms.Padding( 4 );
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size( 112, 30 );
            this.cancelBtn.TabIndex = 11;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler( this.cancelBtn_Click );
            // 
            // conEyeDescLabel
            // 
            this.conEyeDescLabel.AutoSize = true;
            this.conEyeDescLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.conEyeDescLabel.Location = new System.Drawing.Point( 19, 47 );
            this.conEyeDescLabel.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
            this.conEyeDescLabel.Name = "conEyeDescLabel";
            this.conEyeDescLabel.Size = new System.Drawing.Size( 111, 18 );
            this.conEyeDescLabel.TabIndex = 3;
            this.conEyeDescLabel.Text = "Eye Diagram";
            this.conEyeDescLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // eyeDiagramIncludeCB
            // 
            this.eyeDiagramIncludeCB.AutoSize = true;
            this.eyeDiagramIncludeCB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.eyeDiagramIncludeCB.Location = new System.Drawing.Point( 20, 13 );
            this.eyeDiagramIncludeCB.Margin = new System.Windows.Forms.Padding( 4 );
            this.eyeDiagramIncludeCB.Name = "eyeDiagramIncludeCB";
            this.eyeDiagramIncludeCB.Size = new System.Drawing.Size( 419, 22 );
            this.eyeDiagramIncludeCB.TabIndex = 1;
            this.eyeDiagramIncludeCB.Text = "Include Eye Diagram and Description in Booklet";
            this.eyeDiagramIncludeCB.UseVisualStyleBackColor = true;
            this.eyeDiagramIncludeCB.CheckedChanged += new System.EventHandler( this.eyeDiagramCB_CheckedChanged );
            // 
            // colorDiagramCB
            // 
            this.colorDiagramCB.AutoSize = true;
            this.colorDiagramCB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.colorDiagramCB.Location = new System.Drawing.Point( 467, 13 );
            this.colorDiagramCB.Margin = new System.Windows.Forms.Padding( 4 );
            this.colorDiagramCB.Name = "colorDiagramCB";
            this.colorDiagramCB.Size = new System.Drawing.Size( 180, 22 );
            this.colorDiagramCB.TabIndex = 2;
            this.colorDiagramCB.Text = "Use Color Diagram";
            this.colorDiagramCB.UseVisualStyleBackColor = true;
            this.colorDiagramCB.CheckedChanged += new System.EventHandler( this.colorDiagramCB_CheckedChanged );
            // 
            // conEyeDescPicBox
            // 
            this.conEyeDescPicBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.conEyeDescPicBox.Location = new System.Drawing.Point( 22, 67 );
            this.conEyeDescPicBox.Margin = new System.Windows.Forms.Padding( 4 );
            this.conEyeDescPicBox.Name = "conEyeDescPicBox";
            this.conEyeDescPicBox.Size = new System.Drawing.Size( 607, 300 );
            this.conEyeDescPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.conEyeDescPicBox.TabIndex = 13;
            this.conEyeDescPicBox.TabStop = false;
            // 
            // eyeDescRTB
            // 
            this.eyeDescRTB.Font = new System.Drawing.Font( "Verdana", 12F );
            this.eyeDescRTB.Location = new System.Drawing.Point( 21, 374 );
            this.eyeDescRTB.Name = "eyeDescRTB";
            this.eyeDescRTB.Size = new System.Drawing.Size( 710, 143 );
            this.eyeDescRTB.TabIndex = 4;
            this.eyeDescRTB.Text = "";
            // 
            // StdConditionsDiagramDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size( 754, 581 );
            this.Controls.Add( this.colorDiagramCB );
            this.Controls.Add( this.eyeDiagramIncludeCB );
            this.Controls.Add( this.conEyeDescPicBox );
            this.Controls.Add( this.conEyeDescLabel );
            this.Controls.Add( this.eyeDescRTB );
            this.Controls.Add( this.okBtn );
            this.Controls.Add( this.cancelBtn );
            this.Font = new System.Drawing.Font( "Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding( 4 );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StdConditionsDiagramDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Text";
            this.Load += new System.EventHandler( this.StdConditionsDiagramDlg_Load );
            ( ( System.ComponentModel.ISupportInitialize )( this.conEyeDescPicBox ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;
        private lanvofen.RichTextBoxEx eyeDescRTB;
        private System.Windows.Forms.Label conEyeDescLabel;
        private System.Windows.Forms.CheckBox eyeDiagramIncludeCB;
        private System.Windows.Forms.CheckBox colorDiagramCB;
        private System.Windows.Forms.PictureBox conEyeDescPicBox;
    }
}
