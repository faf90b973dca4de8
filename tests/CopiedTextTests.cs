/*
 * UI tests for the copied-text boxes: copying a selection or a whole passage under its title,
 * saving and clearing a box, the options form that renames, shows and files the boxes, and
 * printing one box page by page. Each test drives a searchDemo window through Ui helpers and,
 * where a handler or field has no public route, reflection. Tests clear the boxes they fill and
 * delete their temp files, and reset the copied-text path they set in Globals, so later tests and
 * starts begin from the same state.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using BRATERIA;
using Xunit;

public class CopiedTextTests
{
	[Fact]
	public void CopySelectionAppendsTheSelectionUnderTheTitleInBold()
	{
		Ui.Run(delegate
		{
			searchDemo form = PassageTests.StartAtHeavenAndHell();
			form.rtbCopied1.Clear();
			string shown = Ui.Shown(form);
			// Selects the words "His love" by their index in the shown text.
			form.mwbDisplay.Select(shown.IndexOf("His love"), "His love".Length);
			// menuItem7 appends the selection under the passage title.
			Ui.Click(form, "menuItem7");
			Assert.Equal("Heaven and Hell n. 1\nHis love", form.rtbCopied1.Text);
			// The first six characters, "Heaven", lie in the bold title; the last three lie in the
			// copied words, which are not bold.
			form.rtbCopied1.Select(0, 6);
			Assert.True(form.rtbCopied1.SelectionFont.Bold);
			form.rtbCopied1.Select(form.rtbCopied1.TextLength - 3, 3);
			Assert.False(form.rtbCopied1.SelectionFont.Bold);
			Ui.Click(form, "btnNextPassage");
			// With an empty selection at the end, menuItem17 copies the whole passage, as the
			// expected text shows, and leaves the selection empty.
			form.mwbDisplay.Select(form.mwbDisplay.TextLength, 0);
			Ui.Click(form, "menuItem17");
			// A blank line separates each entry from the one before it.
			Assert.Equal("Heaven and Hell n. 1\nHis love\n\nHeaven and Hell n. 2\nHeaven is within man, as the Lord taught. \n", form.rtbCopied1.Text);
			Assert.Equal(0, form.mwbDisplay.SelectionLength);
			form.rtbCopied1.Clear();
			Ui.Stop(form);
		});
	}

	[Fact]
	public void SaveKeepsACopiedTextForTheNextStartAndClearEmptiesIt()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.Start();
			// Deleted and set as the first box's path so the save below is the only writer.
			string path = Path.Combine(Path.GetTempPath(), "Copied Text 1.RTF");
			File.Delete(path);
			Globals.copTextPathStr[0] = path;
			form.tabControl2.SelectedIndex = 3;
			form.rtbCopied1.Text = "Title\nKept between runs.";
			((ButtonArray)Ui.Get(form, "MyControlArray"))[0].PerformClick();
			Assert.StartsWith("{\\rtf", File.ReadAllText(path));
			((ButtonArray)Ui.Get(form, "MyControlArray"))[10].PerformClick();
			Assert.Equal("", form.rtbCopied1.Text);
			Ui.Stop(form);
			// A new start reloads the saved file, so the text cleared above comes back.
			searchDemo again = Ui.Start();
			Assert.Equal("Title\nKept between runs.", again.rtbCopied1.Text.TrimEnd('\n'));
			Ui.Stop(again);
			// A file that cannot be loaded as RTF makes the next start report one message naming
			// the path.
			File.WriteAllText(path, "{\\rtf1\\'zz}");
			again = Ui.Start();
			Assert.StartsWith(path + " could not be loaded", Assert.Single(Ui.Messages));
			// Path reset and file deleted so later starts do not load this temp file.
			Globals.copTextPathStr[0] = "";
			Ui.Stop(again);
			File.Delete(path);
		});
	}

	[Fact]
	public void CopiedTextOptionsChangeTheTabsMenusAndFiles()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.Start();
			Ui.Click(form, "menuItem34");
			// menuItem34 opens the options form; its label, path and show controls are arrays with
			// one entry per copied text.
			CopiedTextOptions options = form.copiedForm;
			TextBox[] labels = (TextBox[])Ui.Get(options, "txtLabels");
			TextBox[] paths = (TextBox[])Ui.Get(options, "txtPaths");
			CheckBox[] shows = (CheckBox[])Ui.Get(options, "chkShow");
			string path = Path.Combine(Path.GetTempPath(), "Quotes 3.rtf");
			File.Delete(path);
			// Index 0 is the first copied text, shown on tab page 3 and by menuItem17; index 2 is
			// the third, whose tab appears and whose menuItem20 is enabled only when shown is
			// ticked.
			labels[0].Text = "Quotes";
			shows[2].Checked = true;
			paths[2].Text = path;
			((Button)Ui.Get(options, "btnOK")).PerformClick();
			Assert.Equal("Quotes", form.tabControl2.TabPages[3].Text);
			Assert.Equal("Quotes", form.menuItem17.Text);
			Assert.True(form.tabControl2.TabPages.Contains(Globals.copiedText[2]));
			Assert.True(form.menuItem20.Enabled);
			form.tabControl2.SelectedTab = Globals.copiedText[2];
			form.rtbCopied3.Text = "Third text.";
			((ButtonArray)Ui.Get(form, "MyControlArray"))[2].PerformClick();
			Assert.True(File.Exists(path));

			Ui.Click(form, "menuItem34");
			labels[0].Text = "Copied Text";
			shows[2].Checked = false;
			paths[2].Text = "";
			((Button)Ui.Get(options, "btnCancel")).PerformClick();
			Assert.Equal("Quotes", form.menuItem17.Text);
			Ui.Click(form, "menuItem34");
			labels[0].Text = "Copied Text";
			shows[2].Checked = false;
			paths[2].Text = "";
			((Button)Ui.Get(options, "btnOK")).PerformClick();
			Assert.False(form.tabControl2.TabPages.Contains(Globals.copiedText[2]));
			Assert.False(form.menuItem20.Enabled);
			Ui.Stop(form);
			File.Delete(path);
		});
	}

	[Fact]
	public void PrintingACopiedTextDrawsItPageAfterPage()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.Start();
			form.tabControl2.SelectedIndex = 0;
			Ui.Click(form, "menuItem12");
			// Printing is refused on tab 0.
			Assert.Equal("Cannot print Searchable Documents tab", Ui.Messages[0]);

			// 200 lines are expected to need more than one page, as the assert below requires.
			for (int i = 1; i <= 200; i++)
				form.rtbCopied1.AppendText("Line " + i + " of the copied text.\n");
			// The print handlers print the box held in this non-public field, so it is pointed at
			// the first copied text.
			typeof(searchDemo).GetField("myRichTextBoxEx", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, form.rtbCopied1);
			// the window's print handlers, driven page by page on bitmaps as a print controller would
			Ui.Call(form, "printDoc_BeginPrint", null, new PrintEventArgs());
			int pageCount = 0;
			PrintPageEventArgs page;
			do
			{
				Bitmap paper = new Bitmap(850, 1100);
				// Margins of 100 pixels leave a 650 by 900 area on an 850 by 1100 page; the loop's
				// limit of 100 pages ends it if HasMorePages never turns false.
				page = new PrintPageEventArgs(Graphics.FromImage(paper), new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
				Ui.Call(form, "printDoc_PrintPage", null, page);
				pageCount++;
			}
			while (page.HasMorePages && pageCount < 100);
			Ui.Call(form, "printDoc_EndPrint", null, new PrintEventArgs());
			Assert.True(pageCount > 1 && pageCount < 100);
			// After the last page the first-character index equals the text length, so the whole
			// text was printed.
			Assert.Equal(form.rtbCopied1.TextLength, (int)Ui.Get(form, "m_nFirstCharOnPage"));
			form.rtbCopied1.Clear();
			Ui.Stop(form);
		});
	}
}
