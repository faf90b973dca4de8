/*
 * Shows one passage's HTML in its own window through an embedded web browser control. docText is
 * written into the browser body when the form loads. Show_Window, wired to a menu item, shows the
 * form again and brings it to the front. Closing only hides the form, so the instance and its text
 * remain.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using mshtml;

namespace BRATERIA
{
	/// <summary>
	/// A window of its own holding the text of a passage.
	/// </summary>
	public class TextWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be set before the form is first shown. Load writes it into the browser only once,
		/// and later changes are not shown.
		/// </summary>
		public string docText;
		private AxSHDocVw.AxWebBrowser mwbText;
		private searchDemo form1;
		public searchDemo MyForm1
		{
			set
			{
				form1 = value;
			}
		}

		private System.ComponentModel.Container components = null;

		public TextWindow()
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
			this.mwbText = new AxSHDocVw.AxWebBrowser();
			this.SuspendLayout();
			// 
			// mwbText
			// 
			this.mwbText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mwbText.Name = "mwbText";
			// 
			// TextWindow
			// 
			this.ClientSize = new System.Drawing.Size(600, 400);
			this.Controls.Add(this.mwbText);
			this.Name = "TextWindow";
			this.Text = "TextWindow";
			this.Load += new System.EventHandler(this.TextWindow_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TextWindow_Closing);
			this.ResumeLayout(false);
		}
		#endregion

		private void TextWindow_Load(object sender, System.EventArgs e)
		{
			((IHTMLDocument2)mwbText.Document).body.innerHTML = docText;
		}

		// the window's item of View Text Window
		public void Show_Window(object sender, System.EventArgs e)
		{
			this.Visible = true;
			this.BringToFront();
		}

		private void TextWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			this.Visible = false;
		}
	}
}
