/*
 * Part of the main window. The constructor sizes the window to the working area and creates the
 * button array and the list of text windows. DisplayResults writes one result's HTML into the
 * browser on the text tab and resets hit navigation. The language and translation buttons set
 * Globals.docId, plus the index for language, before calling DirectPassage. Find In Text searches
 * the shown page with an MSHTML text range kept in Globals. Jump To Next steps through the hit
 * anchors, using the occurNum counter that DisplayResults resets.
 */
using System;
using System.Windows.Forms;
using mshtml;

namespace BRATERIA
{
	public partial class searchDemo
	{
		public searchDemo()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The window opens maximized: Form1_Load measures its panels against that size.
			this.Size = Screen.PrimaryScreen.WorkingArea.Size;
			MyControlArray = new ButtonArray();
			moTextWindows = new System.Collections.ArrayList();
		}

		// Mono stacks the search panel under panel1 when it makes the windows; restacking brings it back on top.
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			panel4.SendToBack();
			panel4.BringToFront();
		}

		// DISPLAY A CHOSEN RESULT IN THE TEXT TAB
		public void DisplayResults(int item)
		{
			IHTMLDocument2 oDocument2 = (IHTMLDocument2)mwbDisplay.Document;
			// searchJob returns the HTML for the chosen result, and it replaces the whole body of
			// the page.
			oDocument2.body.innerHTML = searchJob.DisplayResults(item);
			oDocument2.parentWindow.scrollTo(0,0);
			tabControl2.SelectedIndex = 2;
			menuItem15.Enabled = true;
			// Resetting occurNum to 0 makes the next jump go to hit1, including the automatic jump
			// made when Globals.firstOccurance is set.
			occurNum = 0;
			this.DocNavigation();
			notes();
			this.Bookmarked();
			if(Globals.firstOccurance)
				menuItem30_Click(this, null);
		}

		private void btnEngLat_Click(object sender, System.EventArgs e)
		{
			// Backslashes become %5c so the path can sit inside the Index= value of a request
			// string. For example, C:\App becomes C:%5cApp, the form that
			// SearchResults.UrlDecodeItem unescapes.
			string appPath = Application.StartupPath.Replace(@"\","%5c");
			// The button's caption picks the Latin index; any other caption picks Writings. The
			// caption itself is not changed here.
			if(btnEngLat.Text == "See Latin")
			{
				Globals.index = Application.StartupPath + "\\Data\\Indexes\\Latin\\";
				Globals.IndexName = "&Index=" + appPath + "%5cData%5cIndexes%5cLatin";
			}
			else
			{
				Globals.index = Application.StartupPath + "\\Data\\Indexes\\Writings\\";
				Globals.IndexName = "&Index=" + appPath + "%5cData%5cIndexes%5cWritings";
			}
			Globals.docId = Globals.miNextLanguageId;
			DirectPassage();
		}

		private void btnTranslation_Click(object sender, System.EventArgs e)
		{
			Globals.docId = Globals.miNextTranslationId;
			DirectPassage();
		}

		// Find In Text...
		private void menuItem28_Click(object sender, System.EventArgs e)
		{
			Form prompt = new Form();
			TextBox txtFind = new TextBox();
			Button btnFind = new Button();
			txtFind.Location = new System.Drawing.Point(8, 8);
			txtFind.Size = new System.Drawing.Size(200, 20);
			btnFind.Location = new System.Drawing.Point(216, 6);
			btnFind.Text = "Find";
			btnFind.DialogResult = DialogResult.OK;
			prompt.Text = "Find In Text";
			prompt.ClientSize = new System.Drawing.Size(300, 36);
			prompt.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			prompt.Controls.Add(txtFind);
			prompt.Controls.Add(btnFind);
			prompt.AcceptButton = btnFind;
			if(prompt.ShowDialog(this) != DialogResult.OK || txtFind.Text.Length == 0)
				return;

			Globals.findWord = txtFind.Text;
			Globals.searchDocument = (IHTMLDocument2)mwbDisplay.Document;
			Globals.tr = ((IHTMLBodyElement)Globals.searchDocument.body).createTextRange();
			// A bookmark of the range over the whole body, taken before findText moves the range,
			// is kept in Globals.findReset.
			Globals.findReset = Globals.tr.getBookmark();
			// The count argument is the length of the body's HTML, used as the number of
			// characters to search forward. The match flags come from Globals.findCriteria.
			if(Globals.tr.findText(Globals.findWord, Globals.searchDocument.body.innerHTML.Length, Globals.findCriteria))
			{
				Globals.tr.select();
				Globals.tr.scrollIntoView(true);
			}
			else
			{
				MessageBox.Show("No Matches Found.", "NewSearch");
			}
		}

		// Jump To Next Occurence: the converter marks the hits with the anchors hit1, hit2 ...
		private void menuItem30_Click(object sender, System.EventArgs e)
		{
			IHTMLDocument2 oDocument2 = (IHTMLDocument2)mwbDisplay.Document;
			// With no hit1 anchor the page has no hits, so the method returns and occurNum is left
			// as it was.
			if(oDocument2.anchors.item("hit1", 0) == null)
				return;
			occurNum++;
			IHTMLElement anchor = (IHTMLElement)oDocument2.anchors.item("hit" + occurNum, 0);
			// Past the last anchor, for example occurNum 4 on a page with three hits. Answering No
			// steps back to 3 and stays there. With the prompt turned off, or on Yes, it wraps to
			// hit1.
			if(anchor == null)
			{
				if(Globals.promptJumpNextMarker && MessageBox.Show("There are no more markers. Go back to the first marker?", "NewSearch 4", MessageBoxButtons.YesNo) != DialogResult.Yes)
				{
					occurNum--;
					return;
				}
				occurNum = 1;
				anchor = (IHTMLElement)oDocument2.anchors.item("hit1", 0);
			}
			// A new range is made for each jump and narrowed to the anchor's text before it is
			// selected and scrolled into view.
			nextOccur = ((IHTMLBodyElement)oDocument2.body).createTextRange();
			nextOccur.moveToElementText(anchor);
			nextOccur.select();
			nextOccur.scrollIntoView(true);
		}
	}
}
