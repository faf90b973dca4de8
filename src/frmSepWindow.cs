/*
 * A checked list of works bound to the SelectionPanel passed to the constructor. OK has the panel
 * rebuild its list from its own GlobalSpecialIndices, and Cancel clears the panel's SWused flag;
 * both then close the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRATERIA
{
	/// <summary>
	/// Frequently Used Books: the checked works are listed first in Searchable Documents.
	/// </summary>
	public class frmSepWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// This form never fills or reads the list itself. It is public so outside code can, and
		/// CheckOnClick toggles an item with a single click.
		/// </summary>
		public System.Windows.Forms.CheckedListBox checkedListBox1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private SelectionPanel moSelectionPanel;

		private System.ComponentModel.Container components = null;

		public frmSepWindow(SelectionPanel poSelectionPanel)
		{
			InitializeComponent();
			moSelectionPanel = poSelectionPanel;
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
			this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// checkedListBox1
			// 
			this.checkedListBox1.CheckOnClick = true;
			this.checkedListBox1.Location = new System.Drawing.Point(8, 8);
			this.checkedListBox1.Size = new System.Drawing.Size(360, 304);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(208, 320);
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(288, 320);
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmSepWindow
			// 
			this.ClientSize = new System.Drawing.Size(376, 352);
			this.Controls.Add(this.checkedListBox1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "frmSepWindow";
			this.Text = "Frequently Used Books";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			moSelectionPanel.BuildTheList(moSelectionPanel.GlobalSpecialIndices);
			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			moSelectionPanel.SWused = false;
			Close();
		}
	}
}
