/*
 * Builds a reference string from the testament, book and verse chosen in this small dialog and
 * writes it into the main window's txtSearch box. The caller must set MyForm1 before the dialog is
 * used. OK, Cancel and the close box all end in the Closed handler, which sets that window's
 * Enabled back to true.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRATERIA
{
	/// <summary>
	/// Puts a Biblical reference into the search box in the form the search reads:
	/// "&lt;NT Matt:3-5&gt;", "&lt;NT Matt:&gt;", with " REF" before the "&gt;" when chosen.
	/// </summary>
	public class BiblePassage : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ComboBox cmbTestament;
		private System.Windows.Forms.ComboBox cmbBook;
		private System.Windows.Forms.TextBox txtVerse;
		private System.Windows.Forms.CheckBox chkREF;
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

		public BiblePassage()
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
			this.cmbTestament = new System.Windows.Forms.ComboBox();
			this.cmbBook = new System.Windows.Forms.ComboBox();
			this.txtVerse = new System.Windows.Forms.TextBox();
			this.chkREF = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cmbTestament
			// 
			this.cmbTestament.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTestament.Items.AddRange(new object[] {"OT", "NT"});
			this.cmbTestament.Location = new System.Drawing.Point(8, 8);
			this.cmbTestament.Size = new System.Drawing.Size(48, 21);
			this.cmbTestament.SelectedIndex = 1;
			// 
			// cmbBook
			// 
			this.cmbBook.Items.AddRange(new object[] {"Gen", "Exod", "Ps", "Isa", "Matt", "Mark", "Luke", "John", "Rev"});
			this.cmbBook.Location = new System.Drawing.Point(64, 8);
			this.cmbBook.Size = new System.Drawing.Size(80, 21);
			// 
			// txtVerse
			// 
			this.txtVerse.Location = new System.Drawing.Point(152, 8);
			this.txtVerse.Size = new System.Drawing.Size(56, 20);
			// 
			// chkREF
			// 
			this.chkREF.Location = new System.Drawing.Point(216, 8);
			this.chkREF.Size = new System.Drawing.Size(56, 20);
			this.chkREF.Text = "REF";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(112, 40);
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(192, 40);
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// BiblePassage
			// 
			this.ClientSize = new System.Drawing.Size(280, 72);
			this.Controls.Add(this.cmbTestament);
			this.Controls.Add(this.cmbBook);
			this.Controls.Add(this.txtVerse);
			this.Controls.Add(this.chkREF);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "BiblePassage";
			this.Text = "Biblical Reference";
			this.Closed += new System.EventHandler(this.BiblePassage_Closed);
			this.ResumeLayout(false);
		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Book and verse are trimmed; the testament comes from a fixed OT/NT list. Example:
			// NT, " Matt " and "3-5" give "<NT Matt:3-5", and an empty verse box gives "<NT
			// Matt:".
			string reference = "<" + cmbTestament.Text + " " + cmbBook.Text.Trim() + ":" + txtVerse.Text.Trim();
			if (chkREF.Checked)
				reference += " REF";
			form1.txtSearch.Text = reference + ">";
			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		// OK, Cancel and closing all enable the main window again.
		private void BiblePassage_Closed(object sender, System.EventArgs e)
		{
			form1.Enabled = true;
		}
	}
}
