/*
 * Edits the label and file path of ten copied texts, whether texts 2 to 10 get a tab, and the
 * full-title choice. Each time the window becomes visible, it reloads its controls from Globals.
 * OK writes the values back and updates the main window's "Copy Selection To" menu items and tab
 * pages. Cancel and the close box only hide the window, so one instance is reused. MyForm1 must be
 * set before OK is pressed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRATERIA
{
	/// <summary>
	/// Label and file of each copied text, which of texts 2-10 have a tab, and whether the full
	/// title is put above each copied piece.
	/// </summary>
	public class CopiedTextOptions : System.Windows.Forms.Form
	{
		public System.Windows.Forms.TextBox textBox11;
		/// <summary>
		/// Index i is copied text i+1. chkShow[0] stays null because text 1 has no Show box.
		/// </summary>
		private System.Windows.Forms.TextBox[] txtLabels = new System.Windows.Forms.TextBox[10];
		private System.Windows.Forms.TextBox[] txtPaths = new System.Windows.Forms.TextBox[10];
		private System.Windows.Forms.CheckBox[] chkShow = new System.Windows.Forms.CheckBox[10];
		private System.Windows.Forms.CheckBox chkFullTitle;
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

		public CopiedTextOptions()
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
			this.textBox11 = new System.Windows.Forms.TextBox();
			this.chkFullTitle = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// one row a copied text: label, file, shown (texts 2-10)
			// 
			for (int i = 0; i < 10; i++)
			{
				this.txtLabels[i] = new System.Windows.Forms.TextBox();
				this.txtLabels[i].Location = new System.Drawing.Point(8, 8 + i * 28);
				this.txtLabels[i].Size = new System.Drawing.Size(120, 20);
				if (i == 0)
					this.txtPaths[i] = this.textBox11;
				else
					this.txtPaths[i] = new System.Windows.Forms.TextBox();
				this.txtPaths[i].Location = new System.Drawing.Point(136, 8 + i * 28);
				this.txtPaths[i].Size = new System.Drawing.Size(320, 20);
				this.Controls.Add(this.txtLabels[i]);
				this.Controls.Add(this.txtPaths[i]);
				if (i > 0)
				{
					this.chkShow[i] = new System.Windows.Forms.CheckBox();
					this.chkShow[i].Location = new System.Drawing.Point(464, 8 + i * 28);
					this.chkShow[i].Size = new System.Drawing.Size(64, 20);
					this.chkShow[i].Text = "Show";
					this.Controls.Add(this.chkShow[i]);
				}
			}
			// 
			// chkFullTitle
			// 
			this.chkFullTitle.Location = new System.Drawing.Point(8, 292);
			this.chkFullTitle.Size = new System.Drawing.Size(300, 20);
			this.chkFullTitle.Text = "Show the full title above each copied text";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(368, 320);
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(448, 320);
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// CopiedTextOptions
			// 
			this.ClientSize = new System.Drawing.Size(536, 352);
			this.Controls.Add(this.chkFullTitle);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "CopiedTextOptions";
			this.Text = "Copied Text Options";
			this.VisibleChanged += new System.EventHandler(this.CopiedTextOptions_VisibleChanged);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CopiedTextOptions_Closing);
			this.ResumeLayout(false);
		}
		#endregion

		private void CopiedTextOptions_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!this.Visible)
				return;
			for (int i = 0; i < 10; i++)
			{
				txtLabels[i].Text = Globals.copTextLabelStr[i];
				txtPaths[i].Text = Globals.copTextPathStr[i];
				if (i > 0)
					chkShow[i].Checked = Globals.showCopText[i - 1];
			}
			chkFullTitle.Checked = Globals.showFullTitle;
		}

		/// <summary>
		/// Writes the choices to Globals and shows them on the main window's tabs and
		/// "Copy Selection To" menu at once.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			MenuItem[] menuItems = {form1.menuItem17, form1.menuItem19, form1.menuItem20, form1.menuItem21, form1.menuItem22,
									   form1.menuItem23, form1.menuItem24, form1.menuItem25, form1.menuItem26, form1.menuItem27};
			for (int i = 0; i < 10; i++)
			{
				Globals.copTextLabelStr[i] = txtLabels[i].Text;
				Globals.copTextPathStr[i] = txtPaths[i].Text;
				menuItems[i].Text = Globals.copTextLabelStr[i];
			}
			Globals.showFullTitle = chkFullTitle.Checked;
			// Tab 3 of tabControl2 carries the label of text 1, which has no Show choice.
			form1.tabControl2.TabPages[3].Text = Globals.copTextLabelStr[0];
			for (int i = 0; i < 9; i++)
			{
				Globals.showCopText[i] = chkShow[i + 1].Checked;
				Globals.copiedText[i + 1].Text = Globals.copTextLabelStr[i + 1];
				menuItems[i + 1].Enabled = Globals.showCopText[i];
				// Adding a tab only when it is absent means pressing OK again with the same choice
				// does not add the tab a second time.
				if (Globals.showCopText[i] && !form1.tabControl2.TabPages.Contains(Globals.copiedText[i + 1]))
					form1.tabControl2.Controls.Add(Globals.copiedText[i + 1]);
				else if (!Globals.showCopText[i])
					form1.tabControl2.Controls.Remove(Globals.copiedText[i + 1]);
			}
			this.Visible = false;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Visible = false;
		}

		private void CopiedTextOptions_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling the close keeps the form and its controls alive for the next showing.
			e.Cancel = true;
			this.Visible = false;
		}
	}
}
