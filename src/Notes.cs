/*
 * Tool window for a notes editor. The Save Notes button passes the editor's text to the owning
 * search form's SaveNotes. Closing the window only hides it, so the same instance and its text can
 * be shown again. The owning form must be assigned through MyForm1 before the button is clicked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace BRATERIA
{
	/// <summary>
	/// Tool window for editing and saving notes.
	/// </summary>
	public class Notes : System.Windows.Forms.Form
	{
		public System.Windows.Forms.RichTextBox rtbNotes;
		private System.Windows.Forms.Button btnSaveNotes;
		private System.Windows.Forms.Panel pnlNotes;
		private searchDemo form1;

		public searchDemo MyForm1
		{
			set
			{
				form1 = value;
			}
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Notes()
		{
		
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.rtbNotes = new System.Windows.Forms.RichTextBox();
			this.btnSaveNotes = new System.Windows.Forms.Button();
			this.pnlNotes = new System.Windows.Forms.Panel();
			this.pnlNotes.SuspendLayout();
			this.SuspendLayout();
			// 
			// rtbNotes
			// 
			this.rtbNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbNotes.Location = new System.Drawing.Point(0, 38);
			this.rtbNotes.Name = "rtbNotes";
			this.rtbNotes.Size = new System.Drawing.Size(424, 74);
			this.rtbNotes.TabIndex = 0;
			this.rtbNotes.Text = "";
			// 
			// btnSaveNotes
			// 
			this.btnSaveNotes.Location = new System.Drawing.Point(8, 8);
			this.btnSaveNotes.Name = "btnSaveNotes";
			this.btnSaveNotes.TabIndex = 1;
			this.btnSaveNotes.Text = "Save Notes";
			this.btnSaveNotes.Click += new System.EventHandler(this.btnSaveNotes_Click);
			// 
			// pnlNotes
			// 
			this.pnlNotes.Controls.Add(this.btnSaveNotes);
			this.pnlNotes.Controls.Add(this.rtbNotes);
			this.pnlNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlNotes.DockPadding.Top = 38;
			this.pnlNotes.Location = new System.Drawing.Point(0, 0);
			this.pnlNotes.Name = "pnlNotes";
			this.pnlNotes.Size = new System.Drawing.Size(424, 112);
			this.pnlNotes.TabIndex = 2;
			// 
			// Notes
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(424, 112);
			this.Controls.Add(this.pnlNotes);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "Notes";
			this.Text = "Notes";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Notes_Closing);
			this.pnlNotes.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void Notes_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{

			// Cancelling the close keeps the form from being disposed. Hiding it instead lets the
			// caller show the same window again with its unsaved text still in place.
			e.Cancel = true;
			this.Visible = false;
		
		}

		private void btnSaveNotes_Click(object sender, System.EventArgs e)
		{

			form1.SaveNotes(rtbNotes.Text);
		}
	}


}
