/*
 * Lets the user set the fonts and colours of the text, the found words, the highlight and the
 * document list. Each time the window becomes visible it reloads its controls from the static
 * values in Globals and SelectionPanel. OK writes those values back and has the main form refresh.
 * Cancel and the close box only hide the window, so the same instance can be shown again, and
 * hiding it re-enables the main form that MyForm1 points to.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRATERIA
{
	/// <summary>
	/// Font, size and colour of the text and of the found words, the highlight colour, and the
	/// font and colour of the document list.
	/// </summary>
	public class TextAppearance : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.Label lblKey;
		private System.Windows.Forms.Label lblHighlight;
		private System.Windows.Forms.Label lblList;
		private System.Windows.Forms.ComboBox cmbFontType;
		private System.Windows.Forms.ComboBox cmbFontSize;
		private System.Windows.Forms.ComboBox cmbFontColor;
		private System.Windows.Forms.ComboBox cmbKeyFontType;
		private System.Windows.Forms.ComboBox cmbKeyFontSize;
		private System.Windows.Forms.ComboBox cmbKeyFontColor;
		private System.Windows.Forms.ComboBox cmbHighlightColor;
		private System.Windows.Forms.CheckBox chkBigFont;
		private System.Windows.Forms.ComboBox cmbListColor;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Set only through MyForm1. The hide path checks it for null, but btnOK_Click calls it
		/// without a check, so MyForm1 must be set before OK can be pressed.
		/// </summary>
		private searchDemo form1;
		public searchDemo MyForm1
		{
			set
			{
				form1 = value;
			}
		}

		private System.ComponentModel.Container components = null;

		public TextAppearance()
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
		/// <summary>
		/// All four rows share the same three item arrays. The combo boxes keep the default
		/// DropDown style, so their Text can hold a value that is not in the list, such as a stored
		/// Globals setting.
		/// </summary>
		private void InitializeComponent()
		{
			object[] fonts = new object[] {"Verdana", "Arial", "Tahoma", "Georgia", "Courier"};
			object[] sizes = new object[] {"1", "2", "3", "4", "5", "6", "7"};
			object[] colors = new object[] {"Black", "Navy", "Maroon", "Green", "Red", "Blue", "Purple", "Yellow", "Aqua", "Lime", "White"};
			this.lblText = new System.Windows.Forms.Label();
			this.lblKey = new System.Windows.Forms.Label();
			this.lblHighlight = new System.Windows.Forms.Label();
			this.lblList = new System.Windows.Forms.Label();
			this.cmbFontType = new System.Windows.Forms.ComboBox();
			this.cmbFontSize = new System.Windows.Forms.ComboBox();
			this.cmbFontColor = new System.Windows.Forms.ComboBox();
			this.cmbKeyFontType = new System.Windows.Forms.ComboBox();
			this.cmbKeyFontSize = new System.Windows.Forms.ComboBox();
			this.cmbKeyFontColor = new System.Windows.Forms.ComboBox();
			this.cmbHighlightColor = new System.Windows.Forms.ComboBox();
			this.chkBigFont = new System.Windows.Forms.CheckBox();
			this.cmbListColor = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblText, cmbFontType, cmbFontSize, cmbFontColor
			// 
			this.lblText.Location = new System.Drawing.Point(8, 8);
			this.lblText.Size = new System.Drawing.Size(96, 21);
			this.lblText.Text = "Text";
			this.cmbFontType.Location = new System.Drawing.Point(112, 8);
			this.cmbFontType.Size = new System.Drawing.Size(100, 21);
			this.cmbFontType.Items.AddRange(fonts);
			this.cmbFontSize.Location = new System.Drawing.Point(216, 8);
			this.cmbFontSize.Size = new System.Drawing.Size(48, 21);
			this.cmbFontSize.Items.AddRange(sizes);
			this.cmbFontColor.Location = new System.Drawing.Point(268, 8);
			this.cmbFontColor.Size = new System.Drawing.Size(80, 21);
			this.cmbFontColor.Items.AddRange(colors);
			// 
			// lblKey, cmbKeyFontType, cmbKeyFontSize, cmbKeyFontColor
			// 
			this.lblKey.Location = new System.Drawing.Point(8, 40);
			this.lblKey.Size = new System.Drawing.Size(96, 21);
			this.lblKey.Text = "Found words";
			this.cmbKeyFontType.Location = new System.Drawing.Point(112, 40);
			this.cmbKeyFontType.Size = new System.Drawing.Size(100, 21);
			this.cmbKeyFontType.Items.AddRange(fonts);
			this.cmbKeyFontSize.Location = new System.Drawing.Point(216, 40);
			this.cmbKeyFontSize.Size = new System.Drawing.Size(48, 21);
			this.cmbKeyFontSize.Items.AddRange(sizes);
			this.cmbKeyFontColor.Location = new System.Drawing.Point(268, 40);
			this.cmbKeyFontColor.Size = new System.Drawing.Size(80, 21);
			this.cmbKeyFontColor.Items.AddRange(colors);
			// 
			// lblHighlight, cmbHighlightColor
			// 
			this.lblHighlight.Location = new System.Drawing.Point(8, 72);
			this.lblHighlight.Size = new System.Drawing.Size(96, 21);
			this.lblHighlight.Text = "Highlight";
			this.cmbHighlightColor.Location = new System.Drawing.Point(268, 72);
			this.cmbHighlightColor.Size = new System.Drawing.Size(80, 21);
			this.cmbHighlightColor.Items.AddRange(colors);
			// 
			// lblList, chkBigFont, cmbListColor
			// 
			this.lblList.Location = new System.Drawing.Point(8, 104);
			this.lblList.Size = new System.Drawing.Size(96, 21);
			this.lblList.Text = "Document list";
			this.chkBigFont.Location = new System.Drawing.Point(112, 104);
			this.chkBigFont.Size = new System.Drawing.Size(100, 21);
			this.chkBigFont.Text = "Big font";
			this.cmbListColor.Location = new System.Drawing.Point(268, 104);
			this.cmbListColor.Size = new System.Drawing.Size(80, 21);
			this.cmbListColor.Items.AddRange(colors);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(192, 136);
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(272, 136);
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// TextAppearance
			// 
			this.ClientSize = new System.Drawing.Size(356, 168);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.cmbFontType);
			this.Controls.Add(this.cmbFontSize);
			this.Controls.Add(this.cmbFontColor);
			this.Controls.Add(this.lblKey);
			this.Controls.Add(this.cmbKeyFontType);
			this.Controls.Add(this.cmbKeyFontSize);
			this.Controls.Add(this.cmbKeyFontColor);
			this.Controls.Add(this.lblHighlight);
			this.Controls.Add(this.cmbHighlightColor);
			this.Controls.Add(this.lblList);
			this.Controls.Add(this.chkBigFont);
			this.Controls.Add(this.cmbListColor);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "TextAppearance";
			this.Text = "Text Appearance";
			this.VisibleChanged += new System.EventHandler(this.TextAppearance_VisibleChanged);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TextAppearance_Closing);
			this.ResumeLayout(false);
		}
		#endregion

		private void TextAppearance_VisibleChanged(object sender, System.EventArgs e)
		{
			// OK, Cancel and closing all hide the window; the main window, disabled while it is open, is enabled again.
			if (!this.Visible)
			{
				if (form1 != null)
					form1.Enabled = true;
				return;
			}
			// Reloading on every showing means anything changed and then left by Cancel is
			// replaced by the stored values the next time the window opens.
			cmbFontType.Text = Globals.fontType;
			cmbFontSize.Text = Globals.fontSize;
			cmbFontColor.Text = Globals.fontColor;
			cmbKeyFontType.Text = Globals.keyFontType;
			cmbKeyFontSize.Text = Globals.keyFontSize;
			cmbKeyFontColor.Text = Globals.keyFontColor;
			cmbHighlightColor.Text = Globals.highlightColor;
			chkBigFont.Checked = SelectionPanel.globalUseBigFont;
			cmbListColor.Text = SelectionPanel.globalColor.Name;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			Globals.fontType = cmbFontType.Text;
			Globals.fontSize = cmbFontSize.Text;
			Globals.fontColor = cmbFontColor.Text;
			Globals.keyFontType = cmbKeyFontType.Text;
			Globals.keyFontSize = cmbKeyFontSize.Text;
			Globals.keyFontColor = cmbKeyFontColor.Text;
			Globals.highlightColor = cmbHighlightColor.Text;
			SelectionPanel.globalUseBigFont = chkBigFont.Checked;
			// Color.FromName turns the shown name back into a Color. A name that is not a known
			// colour gives a Color whose ARGB components are all zero.
			SelectionPanel.globalColor = Color.FromName(cmbListColor.Text);
			// Runs after every value has been written back, so the refresh reads the new settings.
			form1.refreshTextSelectionWindow();
			this.Visible = false;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Visible = false;
		}

		private void TextAppearance_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling the close keeps the form alive for reuse. Hiding it fires VisibleChanged,
			// which enables the main form again.
			e.Cancel = true;
			this.Visible = false;
		}
	}
}
