/*
 * Sets the exit and marker prompts, opening a result at its first occurrence, the Find In Text
 * flags, and a background picture for the main window's tabTexts control. When the form becomes
 * visible, it copies the Globals values into its controls. OK writes them back and applies the
 * background at once. Cancel and the close box just hide the form, so it can be shown again.
 * MyForm1 must be set before OK is pressed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using mshtml;

namespace BRATERIA
{
	/// <summary>
	/// Exit and marker prompts, opening a result at its first hit, Find In Text criteria and the
	/// Searchable Documents background.
	/// </summary>
	public class Preferences : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckBox chkPromptExit;
		private System.Windows.Forms.CheckBox chkPromptJump;
		private System.Windows.Forms.CheckBox chkFirstOccurance;
		private System.Windows.Forms.CheckBox chkWholeWord;
		private System.Windows.Forms.CheckBox chkMatchCase;
		private System.Windows.Forms.RadioButton rbtNoBackground;
		private System.Windows.Forms.RadioButton rbtPicture;
		private System.Windows.Forms.TextBox txtPicture;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private searchDemo form1;
		public searchDemo MyForm1
		{
			set
			{
				form1 = value;
			}
		}

		private System.ComponentModel.Container components = null;

		public Preferences()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.chkPromptExit = new System.Windows.Forms.CheckBox();
			this.chkPromptJump = new System.Windows.Forms.CheckBox();
			this.chkFirstOccurance = new System.Windows.Forms.CheckBox();
			this.chkWholeWord = new System.Windows.Forms.CheckBox();
			this.chkMatchCase = new System.Windows.Forms.CheckBox();
			this.rbtNoBackground = new System.Windows.Forms.RadioButton();
			this.rbtPicture = new System.Windows.Forms.RadioButton();
			this.txtPicture = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// chkPromptExit
			// 
			this.chkPromptExit.Location = new System.Drawing.Point(8, 8);
			this.chkPromptExit.Size = new System.Drawing.Size(320, 20);
			this.chkPromptExit.Text = "Ask before exiting";
			// 
			// chkPromptJump
			// 
			this.chkPromptJump.Location = new System.Drawing.Point(8, 32);
			this.chkPromptJump.Size = new System.Drawing.Size(320, 20);
			this.chkPromptJump.Text = "Ask before going back to the first marker";
			// 
			// chkFirstOccurance
			// 
			this.chkFirstOccurance.Location = new System.Drawing.Point(8, 56);
			this.chkFirstOccurance.Size = new System.Drawing.Size(320, 20);
			this.chkFirstOccurance.Text = "Open a result at its first occurrence";
			// 
			// chkWholeWord
			// 
			this.chkWholeWord.Location = new System.Drawing.Point(8, 80);
			this.chkWholeWord.Size = new System.Drawing.Size(320, 20);
			this.chkWholeWord.Text = "Find In Text: whole word";
			// 
			// chkMatchCase
			// 
			this.chkMatchCase.Location = new System.Drawing.Point(8, 104);
			this.chkMatchCase.Size = new System.Drawing.Size(320, 20);
			this.chkMatchCase.Text = "Find In Text: match case";
			// 
			// rbtNoBackground
			// 
			this.rbtNoBackground.Location = new System.Drawing.Point(8, 136);
			this.rbtNoBackground.Size = new System.Drawing.Size(320, 20);
			this.rbtNoBackground.Text = "Searchable Documents: no background";
			// 
			// rbtPicture
			// 
			this.rbtPicture.Location = new System.Drawing.Point(8, 160);
			this.rbtPicture.Size = new System.Drawing.Size(88, 20);
			this.rbtPicture.Text = "Picture";
			// 
			// txtPicture
			// 
			this.txtPicture.Location = new System.Drawing.Point(96, 160);
			this.txtPicture.Size = new System.Drawing.Size(200, 20);
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(304, 158);
			this.btnBrowse.Size = new System.Drawing.Size(32, 23);
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(176, 192);
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(256, 192);
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// Preferences
			// 
			this.ClientSize = new System.Drawing.Size(344, 224);
			this.Controls.Add(this.chkPromptExit);
			this.Controls.Add(this.chkPromptJump);
			this.Controls.Add(this.chkFirstOccurance);
			this.Controls.Add(this.chkWholeWord);
			this.Controls.Add(this.chkMatchCase);
			this.Controls.Add(this.rbtNoBackground);
			this.Controls.Add(this.rbtPicture);
			this.Controls.Add(this.txtPicture);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "Preferences";
			this.Text = "Preferences";
			this.VisibleChanged += new System.EventHandler(this.Preferences_VisibleChanged);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Preferences_Closing);
			this.ResumeLayout(false);
		}
		#endregion

		private void Preferences_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!this.Visible)
				return;
			chkPromptExit.Checked = Globals.promptExit;
			chkPromptJump.Checked = Globals.promptJumpNextMarker;
			chkFirstOccurance.Checked = Globals.firstOccurance;
			// findCriteria is a bit mask of mshtml find flags. Each box shows one bit, and any
			// other bits are not shown.
			chkWholeWord.Checked = (Globals.findCriteria & (int)_FINDOPTIONS.FINDTEXT_WHOLEWORD) != 0;
			chkMatchCase.Checked = (Globals.findCriteria & (int)_FINDOPTIONS.FINDTEXT_MATCHCASE) != 0;
			// Only index 1 counts as the picture choice; any other value shows no background.
			rbtPicture.Checked = Globals.selectedBackgroundIndex == 1;
			rbtNoBackground.Checked = !rbtPicture.Checked;
			txtPicture.Text = Globals.strBackgroundImage;
		}

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog odlg = new OpenFileDialog();
			odlg.Filter = "Pictures (*.bmp;*.jpg;*.gif;*.png)|*.bmp;*.jpg;*.gif;*.png|All files (*.*)|*.*";
			// A cancelled dialog or an empty file name leaves the text box with its earlier path.
			if(odlg.ShowDialog() == DialogResult.OK && odlg.FileName.Length > 0)
			{
				txtPicture.Text = odlg.FileName;
				rbtPicture.Checked = true;
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			Globals.promptExit = chkPromptExit.Checked;
			Globals.promptJumpNextMarker = chkPromptJump.Checked;
			Globals.firstOccurance = chkFirstOccurance.Checked;
			// The mask is rebuilt from zero, so after OK only the two bits these boxes control can
			// be set. Example: both boxes checked give WHOLEWORD | MATCHCASE.
			Globals.findCriteria = 0;
			if (chkWholeWord.Checked)
				Globals.findCriteria |= (int)_FINDOPTIONS.FINDTEXT_WHOLEWORD;
			if (chkMatchCase.Checked)
				Globals.findCriteria |= (int)_FINDOPTIONS.FINDTEXT_MATCHCASE;
			// Choosing Picture with an empty path falls back to no background instead of loading
			// an empty name.
			if (rbtPicture.Checked && txtPicture.Text.Length > 0)
			{
				Globals.selectedBackgroundIndex = 1;
				Globals.strBackgroundImage = txtPicture.Text;
				form1.tabTexts.BackgroundImage = new Bitmap(Globals.strBackgroundImage);
			}
			else
			{
				Globals.selectedBackgroundIndex = 0;
				Globals.strBackgroundImage = null;
				form1.tabTexts.BackgroundImage = null;
			}
			this.Visible = false;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Visible = false;
		}

		private void Preferences_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling the close keeps this instance for reuse; it is only hidden.
			e.Cancel = true;
			this.Visible = false;
		}
	}
}
